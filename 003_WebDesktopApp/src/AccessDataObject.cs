/*
 * Wraps a WS_Access2 client as a designer data source whose default select returns the software
 * modules status table; Dispose releases that client.
 */
using System;
using System.ComponentModel;

using WebDesktopApp.WS_Access;

[DataObject]
public class AccessDataObject : IDisposable
{
    WS_Access2 OmniaAccess;

    public AccessDataObject()
    {
        OmniaAccess = new WS_Access2();
    }

    [DataObjectMethod(DataObjectMethodType.Select, true)]
    public WS_AccessSet.SoftwareModulesStatusDataTable SoftwareModulesStatus()
    {
        return OmniaAccess.SoftwareModulesStatus();
    }

    public void Dispose()
    {
        OmniaAccess.Dispose();
    }
}
