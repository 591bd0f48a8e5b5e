public partial class VideoStorage
{
	protected global::Controls_WestPanelExtended _westPanel;
}
