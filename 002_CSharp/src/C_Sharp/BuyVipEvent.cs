/*
 * Describes a VIP purchase event (INTERACTION_BUY_VIP) that carries a VIP ID and a location in
 * nested params.
 */
namespace SolvaLin
{
    public sealed class BuyVipEvent : AbstractStatisticEvent
    {
        public const string type = "INTERACTION_BUY_VIP";
        public EventParams @params;

        public sealed class EventParams
        {
            public string vipId;
            public string location;
        }
    }
}
