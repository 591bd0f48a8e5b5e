// Placeholder: stands for the ExtJS extension Ext.ux.tree.TreeFilterX (filtering of a tree's nodes), a browser script that the first commit does not hold.
