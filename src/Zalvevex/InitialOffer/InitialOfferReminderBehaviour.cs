/*
 * Serves as both the initial-offer view and a quest listener. On injection it registers itself
 * through a ui entity and a meta listener entity, and it caches its anchored position. Show opens
 * the reminder window with a countdown to the offer's expiration. On the first display of a newly
 * started offer, it also opens the popup. When no quest entity without Destroy exists, the view is
 * moved down by topRepositioningValue; this is worked out again on every show and every quest
 * change.
 */
using Entitas;
using Zalvevex.Common.GUI;
using Zalvevex.Quests;
using UnityEngine;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex.InitialOffer
{
    public class InitialOfferReminderBehaviour : MonoBehaviour, IInitialOfferView, IQuestListener
    {
        public Counter counter;
        public Window window;
        public Button button;
        public Window popup;

        [Inject] readonly Contexts _contexts;
        public float topRepositioningValue = 60f;
        private IGroup<MetaEntity> _questsGroup;
        private MetaEntity _offerEntity;
        private Vector3 _positionCache;
        private RectTransform _rectCache;

        [Inject]
        void Inject()
        {
            _contexts.ui.CreateEntity().AddInitialOfferView(this);
            _contexts.meta.CreateEntity().AddQuestListener(this);
            _questsGroup = _contexts.meta.GetGroup(MetaMatcher.AllOf(MetaMatcher.Quest).NoneOf(MetaMatcher.Destroy));
            _rectCache = GetComponent<RectTransform>();
            // The cached position is the baseline that Reposition restores before any shift, so
            // shifts never add up.
            _positionCache = _rectCache.anchoredPosition;
        }

        void Start()
        {
            popup.Close();
            Hide();
        }

        public void Show()
        {
            // The parameterless Show, used as a button callback, only reopens the last offer
            // passed in, and only while it still has both offer components.
            if (_offerEntity != null && _offerEntity.hasActiveInitialOffer && _offerEntity.hasInitialOfferExpirationTime)
            {
                Show(_offerEntity);
            }
        }

        void Reposition()
        {
            _rectCache.anchoredPosition = _positionCache;
            if (_questsGroup.count == 0)
            {
                // Example: a baseline y of 0 with the default 60 places the view at y -60.
                _rectCache.anchoredPosition = new Vector2(_positionCache.x, _positionCache.y - topRepositioningValue);
            }
        }

        public void Show(MetaEntity entity)
        {
            button.interactable = true;
            _offerEntity = entity;
            counter.Set(entity.initialOfferExpirationTime.value, true);
            Reposition();
            window.Open();

            // Only entities given HasBeenShown(false) open the popup, and the flag is set to true
            // first so later shows skip it.
            if (_offerEntity.hasHasBeenShown && !_offerEntity.hasBeenShown.value)
            {
                _offerEntity.ReplaceHasBeenShown(true);
                popup.Open();
            }
        }

        public void Hide()
        {
            button.interactable = false;
            window.Close();
        }

        public void OnClick()
        {
            popup.Open();
        }

        public void OnQuestChanged(MetaEntity questEntity)
        {
            Reposition();
        }
    }
}
