namespace JalraRo.Api.Models;

/// <summary>
/// Factory helpers for building success and failure results.
/// </summary>
public static class Result
{
    public static Result<TData> Success<TData>(TData result)
    {
        return new Result<TData>() { Data = result, Status = Status.Success };
    }

    /// <summary>
    /// Runs the function synchronously; an exception becomes a failure carrying only its message.
    /// </summary>
    public static async Task<IResult<TData>> Try<TData>(Func<TData> function)
    {
        try
        {
            TData data = function();
            return new Result<TData>() { Data = data, Status = Status.Success };
        }
        catch (Exception e)
        {
            return Fail<TData>(e);
        }
    }

    /// <summary>
    /// Wraps a task execution in a try-catch block so you can get a Result ready for returning as IActionResult.
    /// </summary>
    /// <param name="task"></param>
    /// <returns></returns>
    public static async Task<Result<T>> Try<T>(Task<T> task)
    {
        try
        {
            // Awaits the task; a fault or cancellation is caught and turned into a failure result.
            return Success(await task);
        }
        catch (Exception e)
        {
            return Fail<T>(e);
        }
    }

    /// <summary>
    /// Creates a Fail result out of the given "Error" instance
    /// </summary>
    /// <param name="error"></param>
    /// <typeparam name="TData"></typeparam>
    /// <returns></returns>
    public static Result<TData> Fail<TData>(Error error)
    {
        return new Result<TData>() { Errors = new List<Error>() { error }, Status = Status.Error };
    }

    /// <summary>
    /// Creates a Fail result from the given exception
    /// </summary>
    /// <param name="exception"></param>
    /// <typeparam name="TData"></typeparam>
    /// <returns></returns>
    public static Result<TData> Fail<TData>(Exception exception)
    {
        // Only the message is kept here; the stack trace is not attached.
        return Fail<TData>(exception.Message);
    }

    /// <summary>
    /// Creates a Fail result from given message, type and/or exception.
    /// </summary>
    /// <param name="message">The message to show to the client as "what" something went wrong</param>
    /// <param name="type">The error category. I.e. if you pass ErrorType.User the client can decide to show a modal or alert.</param>
    /// <param name="exception">An optional exception that caused the Fail result</param>
    /// <typeparam name="TData"></typeparam>
    /// <returns></returns>
    public static Result<TData> Fail<TData>(string message, ErrorType type = ErrorType.Error,
        Exception? exception = null)
    {
        // SetException does nothing when the exception is null, so the error then carries just its
        // message and type.
        return new Result<TData>()
        {
            Errors = new List<Error>()
            {
                new Error()
                {
                    Message = message,
                    Type = type
                }.SetException(exception)
            },
            Status = Status.Error,
        };
    }

    /// <summary>
    /// Creates a Fail result and puts one or more errors inside
    /// </summary>
    /// <param name="errors"></param>
    /// <typeparam name="TData"></typeparam>
    /// <returns></returns>
    public static Result<TData> Fail<TData>(List<Error> errors)
    {
        // The list is stored as passed, not copied, and may be empty while the status is still
        // Error.
        return new Result<TData>() { Errors = errors, Status = Status.Error };
    }

    /// <summary>
    /// Returns null when the condition is false, so callers continue only on null.
    /// </summary>
    public static Result<TData>? FailIf<TData>(bool condition, string message)
    {
        if (condition)
        {
            return Fail<TData>(message);
        }

        return null;
    }

    /// <summary>
    /// Returns the data on success, otherwise a failure with the given message.
    /// </summary>
    public static IResult<TData> SuccessIf<TData>(bool condition, TData data, string errorMessage = "Condition failed")
    {
        if (condition)
        {
            return Success<TData>(data);
        }
        else
        {
            return Fail<TData>(errorMessage);
        }
    }
}
