namespace ObnoVia
{
    public interface IAbstractFactory
    {
        ISystem CreateSystem();
    }
}
