namespace Utils
{
    public interface IMouseHook
    {
        event NativeMethods.MouseHookCallback MouseMove;
        void SetHook();
        void CleanHook();
    }
}
