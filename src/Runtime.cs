/*
 * Process-wide static state: the service base address, and a current user that starts as null.
 */
using migrate_storm_stone.model;
using System;

namespace migrate_storm_stone
{
    public class Runtime
    {
        public static String baseUrl = "http://203.0.113.10:8909/";
        public static User user = null;
    }
}
