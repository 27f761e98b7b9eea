/*
 * Plain data classes that hold only properties and no behaviour: an outcome flag with a message, a
 * batch summary, table metadata, a user record, and a description of copying rows between two
 * tables named by connection.
 */
using System;

namespace migrate_storm_stone.model
{
     public class ExcuteResult
    {
        public Boolean success { get; set; }
        public String message { get; set; }
    }

    public class DataGroup
    {
        public string cb_user { get; set; }
        public string cb_status { get; set; }
        public string dl_status { get; set; }
        public string group_code { get; set; }//批次code
        public int count { get; set; }//要导的数量
    }

    public class TableInformation
    {
        public int id { get; set; }
        public string tableName { get; set; }
        public string connectionName { get; set; }
        public int count { get; set; }
        public string comment { get; set; }
        public string yearMonth { get; set; }
        public string userId { get; set; }
        public string nickname { get; set; }
    }

    public class User
    {
        public String userId { get; set; }
        public String shortName { get; set; }
        public String nickname { get; set; }
        public String oid { get; set; }
        public int role { get; set; }
        public String roken { get; set; }
        public String icon { get; set; }
        /// <summary>
        /// Success and message sit beside the identity fields, so one User object also carries an
        /// outcome flag and its text.
        /// </summary>
        public bool success { get; set; }
        public String message { get; set; }
    }

    /// <summary>
    /// In a file that imports both this namespace and System.Threading.Tasks, the name Task is
    /// ambiguous and must be qualified.
    /// </summary>
    public class Task
    {
        /// <summary>
        /// Source and target are each named by a connection name plus a table name.
        /// </summary>
        public string from_connection_name { get; set; }
        public string fromTable { get; set; }
        public string selectWhere { get; set; }
        public int selectCount { get; set; }//抽数量
        public string to_connection_name { get; set; }
        public string toTable { get; set; }
        public string code { get; set; }
        public string group_code { get; set; }//批次code
    }
}
