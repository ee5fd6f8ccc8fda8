namespace Lorrovan.MainViews
{
	// A control that shows one item of the main stack, given its view model.
	public interface MainView
	{
		void Init(object setting);
	}
}
