/*
 * Holds one record as plain settable properties: string keys, a code, an integer kind, lock and
 * inactive state, audit dates and users, an update counter, and a weight unit with a tare weight.
 * There is no behaviour here; the interfaces it declares require matching public members, which
 * these auto-properties supply.
 */
using System;


namespace CYNOVIK.MasterData.BL.Infrastructure.Sales
{
   /// <summary>
   /// PackStueckTypen
   /// </summary>
   public class PackStueckTypenDb : JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithCreateUpdateModify,
                                    JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithFirmaID,
                                    JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithID,
                                    JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithUpdateCnt,
                                    JalraRo.Core.BL.EntityFrameworkCore.Interfaces.IEntityWithRadixInaktivGesperrt
   {
      public string ID { get; set; }
      public string FirmaID { get; set; }
      public int Art { get; set; }
      public string Kode { get; set; }
      public string TxtID { get; set; }
      public string Bemerkung { get; set; }
      public DateTime? Gesperrt { get; set; }
      public bool Inaktiv { get; set; }
      public DateTime? CreateDate { get; set; }
      public DateTime? UpdateDate { get; set; }
      public DateTime? ModifyDate { get; set; }
      public string CreateUser { get; set; }
      public long? UpdateCnt { get; set; }
      public string UpdateUser { get; set; }
      public int GewichtEinheit { get; set; }
      /// <summary>
      /// GewichtTara is a double, so sums and comparisons of tare values carry binary
      /// floating-point rounding; GewichtEinheit reads 0 when never assigned.
      /// </summary>
      public double GewichtTara { get; set; }
   }
}
