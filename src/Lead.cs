/*
 * Plain data types for a scrape: target URLs, collected leads, timestamped log entries, and a
 * result that pairs leads with logs.
 */
using System;
using System.Collections.Generic;

namespace Obsalin
{
    public class LeadTarget
    {
        public string Url { get; set; }
    }

    public class Lead
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public string Phone { get; set; }
        public string Url { get; set; }
    }

    public class Log
    {
        /// <summary>
        /// Defaults to the UTC time at which the entry was created.
        /// </summary>
        public DateTime Date { get; set; } = DateTime.UtcNow;
        public string Message { get; set; }
    }

    public class LeadResult
    {
        public List<Lead> Datas { get; set; }
        public List<Log> Logs { get; set; }
    }
}
