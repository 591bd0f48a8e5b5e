// The pages, controls and handlers in the global namespace name OMNIAPage, the Ext components and
// the proxy user type without a using directive of their own.
global using WebDesktopApp;
global using ExtComponents;
global using User = WebDesktopApp.WS_Access.User;
