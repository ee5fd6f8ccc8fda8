namespace Lorrovan
{
    public unsafe partial struct LorrovanControllerImpl
    {
        // Opens the general settings in the main stack.
        public void showGeneralSettings()
        {
        }
    }
}
