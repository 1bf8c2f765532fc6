/*
 * Plain data class for the Versionen set that UserContextReadOnly exposes. Its numeric and date
 * fields are nullable, so database NULLs map to null.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.User
{
    public class VersionenDb
    {
        public string Projekt { get; set; }
        public string Version { get; set; }
        public int? CommandCnt { get; set; }
        public long? UpdateNumber { get; set; }
        public DateTime? LastModification { get; set; }
        public string OldVersion { get; set; }
        public int? WorkInProgress { get; set; }
        public string WorkUser { get; set; }
        public long? UpdateNumberData { get; set; }
    }
}
