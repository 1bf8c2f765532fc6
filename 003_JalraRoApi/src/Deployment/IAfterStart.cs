namespace JalraRo.Api.Deployment;

public interface IAfterStart
{
    public void Run();
}
