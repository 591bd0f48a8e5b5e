// Placeholder: stands for the ExtJS extension Ext.ux.SearchField (a search field), a browser script that the first commit does not hold.
