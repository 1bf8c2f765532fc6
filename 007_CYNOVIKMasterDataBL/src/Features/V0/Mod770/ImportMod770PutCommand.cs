/*
 * Describes one Mod770 import record sent through MediatR and answered with an
 * ImportMod770Response: supplier, document number and date, description, collaboration type,
 * location, fee, expenses and stamp expense amounts, plus Cig and Cup.
 */
using MediatR;
using System;
using CYNOVIK.MasterData.BL.Common.Enums;

namespace CYNOVIK.MasterData.BL.Features.V0.Mod770
{

    public class ImportMod770PutCommand : IRequest<ImportMod770Response>
    {
        public string SupplierId { get; set; }

        public string Documentnumber { get; set; }

        public DateTime Documentdate { get; set; }

        public string Description { get; set; }

        public Collaborationtype Collaborationtype { get; set; }

        public string Location { get; set; }

        public decimal FeeAmount { get; set; }

        public decimal ExpensesAmount { get; set; }

        public decimal StampExpensesAmount { get; set; }

        public string Cig { get; set; }

        public string Cup { get; set; }
    }
}
