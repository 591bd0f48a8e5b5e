public partial class MultiVideoPlayer
{
	protected global::Controls_WestPanelExtended _westPanel;
}
