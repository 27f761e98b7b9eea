/*
 * A plain pair of a string key and an integer value.
 */
namespace migrate_storm_stone.model
{
    public class StormStatFieldCountResult
    {
        public string key { get; set; }
        public int value { get; set; }
    }
}
