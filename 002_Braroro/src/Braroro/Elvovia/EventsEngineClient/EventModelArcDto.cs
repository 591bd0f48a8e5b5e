/*
 * Carries an optional arc id, direction and order; each may be null.
 */
namespace Braroro.Elvovia.EventsEngineClient
{
    public class EventModelArcDto
    {

        public int? arcId;

        public int? direction;

        public int? arcOrder;
    }
}
