/*
 * Reads the custom OmniaWebExtensions section from the application configuration and exposes its
 * required ldapServers list, whose entries each carry an optional name and url. GetConfig is the
 * entry point, and callers then read LDAPServers and index it by position.
 */
using System;
using System.Configuration;
using System.Web;

/// <summary>
/// Summary description for OmniaWebConfigExtensions
/// </summary>
public class OmniaWebConfigExtensions : System.Configuration.ConfigurationSection
{
    
    /// <summary>
    /// Returns null both when the section is absent and when loading it throws, so callers must
    /// check for null before reading LDAPServers.
    /// </summary>
    public static OmniaWebConfigExtensions GetConfig()
    {
        
        OmniaWebConfigExtensions result = null;
        try
        {
            result = ConfigurationManager.GetSection("OmniaWebExtensions") as OmniaWebConfigExtensions;
        }
        catch (Exception)
        {
            result = null;
        }
        return result;
    }
    
    [ConfigurationProperty("ldapServers", IsRequired = true)]
    public ConnectionLDAPConfigurationStateCollection LDAPServers
    {
        get
        {
            return base["ldapServers"] as ConnectionLDAPConfigurationStateCollection;
        }
    }
}

public class ConnectionLDAPConfigurationState : ConfigurationElement
{
    [ConfigurationProperty("name", IsRequired = false)]
    public string Name
    {
        get
        {
            return base["name"] as string;
        }
    }

    [ConfigurationProperty("url", IsRequired = false)]
    public string Url
    {
        get
        {
            return base["url"] as string;
        }
    }
}

public class ConnectionLDAPConfigurationStateCollection : ConfigurationElementCollection
{
    public ConnectionLDAPConfigurationState this[int index]
    {
        get
        {
            return BaseGet(index) as ConnectionLDAPConfigurationState;
        }
        set
        {
            // The old element is removed first, so the new one takes the same position instead of
            // pushing the old one along.
            if (BaseGet(index) != null)
            {
                BaseRemoveAt(index);
            }
            this.BaseAdd(index, value);
        }
    }

    protected override ConfigurationElement CreateNewElement()
    {
        return new ConnectionLDAPConfigurationState();
    }

    /// <summary>
    /// Elements are keyed by their name attribute, so the collection tells entries apart by Name.
    /// </summary>
    protected override object GetElementKey(ConfigurationElement element)
    {
        return ((ConnectionLDAPConfigurationState)(element)).Name;
    }
}
