using CYNOVIK.MasterData.BL.Common.ValueObjects;

namespace CYNOVIK.RxPlusService.BL.Features.Employee
{
    /// <summary>
    /// DTO for Employee
    /// </summary>
    public class SMEmployeeDto
    {
        /// <summary>
        /// Id of Employee
        /// </summary>
        public string Id { get; set; } = null!;


        /// <summary>
        /// Code of Employee
        /// </summary>
        public string Code { get; set; } = null!;


        /// <summary>
        /// First name of Employee
        /// </summary>
        public string? FirstName { get; set; } = null!;


        /// <summary>
        /// Last name of Employee
        /// </summary>
        public string? LastName { get; set; } = null!;


        /// <summary>
        /// Language of Employee
        /// </summary>
        public string? Language { get; set; } = null!;


        /// <summary>
        /// Function of Employee
        /// </summary>
        public string? Function { get; set; } = null!;


        /// <summary>
        /// Emails of Employee
        /// </summary>
        public List<MasterData.BL.Common.ValueObjects.Email>? Email { get; set; }


        /// <summary>
        /// Phones of Employee
        /// </summary>
        public List<Phonenumber>? Phone { get; set; }


        /// <summary>
        /// Company of Employee
        /// </summary>
        public string? Company { get; set; } = null!;


        /// <summary>
        /// Date of birth of Employee
        /// </summary>
        public DateTime? DateOfBirth { get; set; } = null!;


        /// <summary>
        /// Recruitment date of Employee
        /// </summary>
        public DateTime? RecruitmentDate { get; set; } = null!;


        /// <summary>
        /// Optional of Employee
        /// </summary>
        public string? Optional { get; set; } = null!;


        /// <summary>
        /// Street of Address of Employee
        /// </summary>
        public string? Street { get; set; } = null!;


        /// <summary>
        /// Streetnumber of Address of Employee
        /// </summary>
        public string? Streetnumber { get; set; } = null!;


        /// <summary>
        /// PostalCode of Address of Employee
        /// </summary>
        public string? PostalCode { get; set; } = null!;


        /// <summary>
        /// Town of Address of Employee
        /// </summary>
        public string? Town { get; set; } = null!;


        /// <summary>
        /// Province of Address of Employee
        /// </summary>
        public string? Province { get; set; } = null!;


        /// <summary>
        /// Country of Address of Employee
        /// </summary>
        public string? Country { get; set; } = null!;


        /// <summary>
        /// Flag shows if this Employee is active for entering activity times
        /// </summary>
        public bool? IsActiveForActivityTimes { get; set; }


        /// <summary>
        /// Flag shows if this Employee is active for planning activities
        /// </summary>
        public bool? IsActiveForFollowupVisit { get; set; }


        /// <summary>
        /// Flag shows if this Employee is active for planning Tickets
        /// </summary>
        public bool? IsActiveForPlanning { get; set; }


        /// <summary>
        /// Flag shows if this Employee is the default for planning
        /// </summary>
        public bool? IsDefaultForPlanning { get; set; }


        /// <summary>
        /// Id of Teams
        /// </summary>
        public List<IdCode>? Teams { get; set; }
    }
}
