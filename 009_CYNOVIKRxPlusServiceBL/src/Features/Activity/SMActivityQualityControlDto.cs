/*
 * Read model for one quality control record, holding its activity, serial number details, article
 * description and a list of characteristics. Each characteristic value carries its own definition
 * (field type, length, decimals, order, detail entries and check rule) together with a note and
 * the entered value.
 */
using CYNOVIK.MasterData.BL.Features.V0.QualityControl;
using MediatR;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.RxPlusService.BL.Features.Activity
{
    public class SMActivityQualityControlDto
    {
        public string Id { get; set; }
        public string ActivityId { get; set; }

        public string SerialnumberId { get; set; }
        public string Serialnumber { get; set; }
        public string SerialnumberManufactor { get; set; }
        public decimal? SerialnumberSortkey { get; set; }

        public string ArticleDescription { get; set; }
        public List<SMActivityQualityControlValueDto> Characteristics { get; set; }
    }

    public class SMActivityQualityControlValueDto
    {
        public string QualityCharacteristicId { get; set; }
        public string QualityCharacteristicCode { get; set; }
        public string QualityCharacteristicDescription { get; set; }
        public QualityCharacteristicFieldType QualityCharacteristicFieldTyp { get; set; }
        public int QualityCharacteristicLength { get; set; }
        public int QualityCharacteristicDecimal { get; set; }
        public int QualityCharacteristicOrder { get; set; }
        public List<QualityCharacteristicDetail> QualityCharacteristicDetails { get; set; }
        public QualityCharacteristicCheck QualityCharacteristicCheck { get; set; }
        public string Note { get; set; }

        /// <summary>
        /// Kept as a string for every field type, so numeric and text entries share this one
        /// property.
        /// </summary>
        public string Value { get; set; }
    }
}
