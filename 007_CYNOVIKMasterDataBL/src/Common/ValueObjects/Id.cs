/*
 * Small reference shapes that pair an optional Id with extra data: info text, code, description, a
 * timestamp, a number or a classification. IdCode is the base of a chain: IdCodeDescription adds a
 * description, and IdCodeDescriptionWithMaster adds master fields. IdCodeDecimal and
 * IdCodeDateTime also extend IdCode with a nullable value.
 */
using System;

namespace CYNOVIK.MasterData.BL.Common.ValueObjects
{
    /// <summary>
    /// IdInfo
    /// </summary> 
    public class IdInfo
    {
        /// <summary>
        /// ID
        /// </summary> 
        public string? Id { get; set; }
        /// <summary>
        /// Info
        /// </summary>
        public string Info { get; set; } = null!;
    }

    public class IdCode
    {
        public string? Id { get; set; }
        public string? Code { get; set; }
    }

    public class IdCodeDescription : IdCode
    {
        public string? Description { get; set; }
    }

    /// <summary>
    /// Carries the id, code and description of a master entry alongside the entry's own.
    /// </summary>
    public class IdCodeDescriptionWithMaster : IdCodeDescription
    {
        public string? MasterId { get; set; }
        public string? MasterCode { get; set; }
        public string? MasterDescription { get; set; }
    }

    public class IdModify
    {
        public string? Id { get; set; }
        public DateTime? Modify { get; set; }
    }

    public class IdDecimal
    {
        /// <summary>
        /// ID
        /// </summary> 
        public string? Id { get; set; }
        /// <summary>
        /// Decimal
        /// </summary>
        public decimal? Value { get; set; }
    }

    public class IdLong
    {
        public string? Id { get; set; }
        public long? Value { get; set; }
    }

    public class IdCodeDecimal : IdCode
    {
        public decimal? Value { get; set; }
    }

    public class IdCodeDateTime : IdCode
    {
        public DateTime? Value { get; set; }
    }

    public class IdClassification
    {
        public string? Id { get; set; }
        /// <summary>
        /// Value is typed as non-nullable but starts as null, because null! only silences the
        /// warning.
        /// </summary>
        public Helpers.Classification Value { get; set; } = null!;
    }
}
