namespace IxneRex.Context
{
    /// <summary>
    /// Given only by tests: WywiadService then takes a model as it is instead of reloading it.
    /// </summary>
    public interface ITestContext
    {
    }
}
