/*
 * Declares the MediatR request and result shapes for the expense feature: a post command answered
 * with an ExpenseResultDto carrying an Id, a patch command, and a delete command answered with a
 * bool. Every class here holds data only and contains no logic.
 */
using System;
using System.Collections.Generic;
using CYNOVIK.MasterData.BL.Features.Additionalfield;
using MediatR;

namespace CYNOVIK.MasterData.BL.Features.Expenses
{
    public class CustomerAdditionalfield
    {
        public string Id { get; set; }
        public string DefinitionCode { get; set; }
        public string StringValue { get; set; }
    }


    public class ImageDto
    {
        public String file { get; set; }
    }

    public class ExpenseResultDto
    {
        public string Id { get; set; }
    }

    public class ExpensePostCommand : IRequest<ExpenseResultDto>
    {
        public DateTime Date { get; set; }
        public string DocNumber { get; set; }
        public string ExpensesTypeId { get; set; }
        public string Description { get; set; }
        public string Reason { get; set; }
        public string PaymentTypeId { get; set; }
        public decimal? Price { get; set; }
        public string CurrencyID { get; set; }
        
        public string Annotation { get; set; }
        public int? KM { get; set; }
        public string FromTo { get; set; }
        public int? KilowattHours { get; set; }
        public List<AdditionalfieldPostBase> Zusatzfelder { get; set; }
    }

    /// <summary>
    /// Inherits every post field and the IRequest&lt;ExpenseResultDto&gt; contract, so a patch gets
    /// the same result type as a post and only adds the Id of the expense to change.
    /// </summary>
    public class ExpensePatchCommand : ExpensePostCommand
    {
        public string Id { get; set; }
    }

    public class ExpenseDeleteCommand : IRequest<bool>
    {
        public string Id { get; set; }
    }
}
