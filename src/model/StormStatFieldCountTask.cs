using Newtonsoft.Json;
using System;

namespace migrate_storm_stone.model
{
    public class StormStatFieldCountTask
    {
        public int id { get; set; }
        public string userId { get; set; }
        public string nickname { get; set; }
        public string tableName { get; set; }
        public string groupCode { get; set; }
        public string selectWhere { get; set; }
        public int selectCount { get; set; }
        public string inputFields { get; set; }
        public string outputResult { get; set; }

        /// <summary>
        /// The wire format is Unix time in milliseconds, not ISO text, so a JSON number such as 0 maps
        /// to 1970-01-01 08:00 (UTC+8).
        /// </summary>
        [JsonConverter(typeof(UnixDateTimeConverter))]
        public DateTime statTime { get; set; }
    }
}
