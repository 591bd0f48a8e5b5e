// Placeholder: stands for the west panel's client script (Controls/WestPanel.ascx), a browser script that the first commit does not hold.
