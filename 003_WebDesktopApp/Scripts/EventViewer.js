// Placeholder: stands for the event viewer's client script (Controls/EventViewer.ascx), a browser script that the first commit does not hold.
