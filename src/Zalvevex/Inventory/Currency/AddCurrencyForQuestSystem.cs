/*
 * For each quest entity that is flagged to claim its reward and has a tier, adds the gold from
 * that tier's reward to the player's currency. The gold is scaled by the coin multiplier item's
 * factor when that item is owned.
 */
using System.Collections.Generic;
using Entitas;
using Zalvevex.Inventory.PermanentItems;
using Zenject;

namespace Zalvevex.Inventory.Currency
{
    public class AddCurrencyForQuestSystem : ReactiveSystem<MetaEntity>
    {
        [Inject] readonly CurrencyService _currencyService;
        [Inject] readonly CurrencyConfig _currencyConfig;
        [Inject] readonly PermanentItemsService _permItemsService;

        public AddCurrencyForQuestSystem(Contexts contexts) : base(contexts.meta)
        {
        }

        protected override ICollector<MetaEntity> GetTrigger(IContext<MetaEntity> context)
        {
            return context.CreateCollector(
                MetaMatcher.AllOf(MetaMatcher.Quest, MetaMatcher.ClaimQuestReward));
        }

        protected override bool Filter(MetaEntity entity)
        {
            // Also requires a tier, because the reward is looked up by it.
            return entity.hasQuest && entity.hasQuestTier && entity.flagClaimQuestReward;
        }

        protected override void Execute(List<MetaEntity> entities)
        {
            foreach (var questEntity in entities)
            {
                var coins = questEntity.questAsset.asset.GetReward(questEntity.questTier.value).gold;

                if (_permItemsService.IsItemOwned(_currencyConfig.coinsMultiplierItem))
                {
                    // The cast truncates: 15 coins with a multiplier of 1.5 gives 22.5, stored as
                    // 22.
                    coins = (int) (coins * _currencyConfig.coinsMultiplierItem.multiplier);
                }

                _currencyService.AddCurrency(coins);
            }
        }
    }
}
