/*
 * Converts between DateTime values and JSON integers holding milliseconds since 1970-01-01,
 * shifting by a fixed eight hours each way. Reading drops milliseconds, adds 28800 seconds and
 * counts from the epoch. Writing reverses this, clamping pre-epoch dates to zero.
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace migrate_storm_stone
{
    /// <summary>
    /// 毫秒格式的时间类型，用于APP交互
    /// </summary>
    public class UnixDateTimeConverter : DateTimeConverterBase
    {
        /// <summary>
        /// 反序列化json
        /// </summary>
        /// <param name="reader"></param>
        /// <param name="objectType"></param>
        /// <param name="existingValue"></param>
        /// <param name="serializer"></param>
        /// <returns></returns>
        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            // Any other token, including JSON null, throws.
            if (reader.TokenType != JsonToken.Integer)
            {
                throw new Exception(String.Format("日期格式错误,got {0}.", reader.TokenType));
            }

            long timestamp = (long)reader.Value;
            // Integer division truncates. For example, 1000500 ms becomes 1000 s, then 29800 s,
            // giving 1970-01-01 08:16:40.
            timestamp = timestamp / 1000; // 忽略毫秒，返回DateTime
            timestamp += 28800; // 加上时区偏移 8 小时
            DateTime dt = new DateTime(1970, 1, 1);
            dt = dt.AddSeconds(timestamp);
            return dt;
        }

        /// <summary>
        /// 序列化json
        /// </summary>
        /// <param name="writer"></param>
        /// <param name="value"></param>
        /// <param name="serializer"></param>
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            long totalSeconds;

            if (value is DateTime)
            {
                var unixBaseTime = new DateTime(1970, 1, 1);
                var sinceEpoch = (DateTime)value - unixBaseTime;
                // Pre-epoch dates write 0 with no offset applied.
                if (sinceEpoch.TotalSeconds < 0)
                {
                    totalSeconds = 0;
                }
                else
                {
                    // The cast drops fractional seconds. Dates within the first eight hours after
                    // the epoch end up negative.
                    totalSeconds = (long)sinceEpoch.TotalSeconds;
                    totalSeconds -= 28800; // 减去时区偏移 8 小时 
                }
            }
            else
            {
                throw new Exception("时间格式错误.2");
            }

            // The output is always a multiple of 1000.
            writer.WriteValue(totalSeconds*1000);
        }
    }
}
