/*
 * Outcome record whose LogText starts as an empty list, so lines can be added without a null
 * check.
 */
using System;
using System.Collections.Generic;

namespace migrate_storm_stone.model
{
    public class MigrateResult
    {
        public Boolean success { get; set; }
        public String message { get; set; }
        public int count { get; set; }
        public List<String> LogText = new List<string>();

    }
}
