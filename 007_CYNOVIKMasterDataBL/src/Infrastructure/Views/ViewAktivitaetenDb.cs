/*
 * Plain data holder for one row of values: every member is an auto-implemented property with a
 * public getter and setter, and the type has no logic, validation or mapping attributes of its
 * own, so checking and filling the values is left to the code that uses it.
 */
using System;

namespace CYNOVIK.MasterData.BL.Infrastructure.Views
{
    public class ViewAktivitaetenDb
    {
        public string Aktid { get; set; }
        public string Firmaid { get; set; }
        public string Aktregid { get; set; }
        public string Aktkjahr { get; set; }
        /// <summary>
        /// A non-nullable long, so an instance created without a value reads 0 here rather than
        /// null.
        /// </summary>
        public long Aktnummer { get; set; }
        public string Aktnummerzusatz { get; set; }
        public string Mitarbid { get; set; }
        public string Tckid { get; set; }
        public string Aktartid { get; set; }
        public string Aktvateraktid { get; set; }
        /// <summary>
        /// The DateTime? properties can hold null, but the bool and int properties cannot. When
        /// those are never set they read false or 0, so an absent value cannot be told apart from a
        /// real false or 0.
        /// </summary>
        public DateTime? Aktdatum { get; set; }
        public string Akttechnischentext { get; set; }
        public string Aktkundentext { get; set; }
        public string Smfakartid { get; set; }
        public string Aktoutlooktermintext { get; set; }
        public bool Aktkundentextfakturierung { get; set; }
        public string Smzustandid { get; set; }
        public int Aktaktuelleebene { get; set; }
        /// <summary>
        /// Aktvateraktid1 to Aktvateraktid5 are independent strings; nothing in this type keeps
        /// them consistent with Aktvateraktid or Aktaktuelleebene.
        /// </summary>
        public string Aktvateraktid1 { get; set; }
        public string Aktvateraktid2 { get; set; }
        public string Aktvateraktid3 { get; set; }
        public string Aktvateraktid4 { get; set; }
        public string Aktvateraktid5 { get; set; }
        public DateTime? Createdate { get; set; }
        public DateTime? Updatedate { get; set; }
        public DateTime? Modifydate { get; set; }
        public long? Updatecnt { get; set; }
        public string Createuser { get; set; }
        public string Updateuser { get; set; }
        public string Aktkey { get; set; }
        public string Vkrecid { get; set; }
        public string Vkrecbewid { get; set; }
        public string Aufbewid { get; set; }
        public string Aufstuid { get; set; }
        public bool Aktunitup { get; set; }
        public bool Aktaufststdpaketgesendet { get; set; }
        public string Aktbarcodearchivierung { get; set; }
        public string Akttokenarchivierung { get; set; }
        public DateTime? Aktexportiertdatumzeit { get; set; }
        public DateTime? Aktarchiviertdatumzeit { get; set; }
        public bool Aktmanuellearchivierung { get; set; }
        public int Aktgeplantedauer { get; set; }
        public int Aktrestdauer { get; set; }
        public int Aktnachbesuch { get; set; }
        public string Grafikid { get; set; }
        public string Aktnamebezugsperson { get; set; }
        /// <summary>
        /// Aktplantermin is a string, while Aktplanbeginn and Aktplanende are nullable DateTime
        /// values.
        /// </summary>
        public string Aktplantermin { get; set; }
        public DateTime? Aktplanbeginn { get; set; }
        public DateTime? Aktplanende { get; set; }
        public string Smzeschabid { get; set; }
        public bool Aktgedruckt { get; set; }
        public DateTime? Aktdatumuhrzeitunitup { get; set; }
        public string Aktoutlookterminbeschreibung { get; set; }
        public string Klaidwartungstyp { get; set; }
        public string Pspdetid { get; set; }
        public bool Akttemplate { get; set; }
        public string Stplid { get; set; }
    }
}
