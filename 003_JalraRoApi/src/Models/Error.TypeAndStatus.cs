namespace JalraRo.Api.Models;

public enum ErrorType
{
    Empty,
    Validation,
    CantAssign,
    FileNotFound,
    DirectoryNotFound,
    Changed,
    Error,
    Exception,
    Argument
}
public enum Status
{
    Success, Error
}
