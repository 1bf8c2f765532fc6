namespace JalraRo.Exchange.Appointments
{
    /// <summary>
    /// The application's kind of appointment, stored by name in the RadixAppointmentType property.
    /// None is never stored.
    /// </summary>
    public enum AppointmentType
    {
        None
    }
}
