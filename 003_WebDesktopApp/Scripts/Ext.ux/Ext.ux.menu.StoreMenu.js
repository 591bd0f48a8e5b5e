// Placeholder: stands for the ExtJS extension Ext.ux.menu.StoreMenu (a menu filled from a store), a browser script that the first commit does not hold.
