// Placeholder: stands for the west panel's client script for ExtJS 5/6 (Controls/WestPanelExtended.ascx), a browser script that the first commit does not hold.
