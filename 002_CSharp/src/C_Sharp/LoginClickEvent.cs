/*
 * Describes a login click (INTERACTION_LOGIN) whose only detail, location, sits in nested params.
 */
namespace SolvaLin
{
    public sealed class LoginClickEvent : AbstractStatisticEvent
    {
        public const string type = "INTERACTION_LOGIN";
        public EventParams @params;

        public sealed class EventParams
        {
            public string location;
        }
    }
}
