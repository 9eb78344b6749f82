/*
 * On injection, connects the sibling Button's click to the reminder view's parameterless Show, and
 * throws if no reminder is assigned.
 */
using System;
using Zalvevex.Common.GUI;
using Zalvevex.InitialOffer;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;
using Zenject;

namespace Zalvevex
{
    [RequireComponent(typeof(Button))]
    public class OpenInitialOfferWindowBehaviour : MonoBehaviour
    {
        public InitialOfferReminderBehaviour _offer;

        [Inject]
        void Init()
        {
            if (_offer == null)
            {
                throw new Exception("OpenInitialOfferButton - Missing Window Reference!");
            }

            // Show only reopens an offer the view has already received, so clicks before that do
            // nothing.
            GetComponent<Button>().onClick.AddListener(_offer.Show);
        }
    }
}
