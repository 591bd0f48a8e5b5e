/*
 * Holds plain data-transfer classes with public auto-properties and empty constructors for panel,
 * module, scenario and corridor data; they carry no logic, and their list properties are null
 * until a caller assigns them.
 */
using System.Collections.Generic;

namespace WebDesktopApp
{
    public class LM_ConfigurationtDataDto
    {
        public LM_ConfigurationtDataDto()
        {
        }
    }

    public class LM_CombinationDataDto
    {
        public LM_CombinationDataDto()
        {
        }
    }

    public class LM_SequenceDataDto
    {
        public LM_SequenceDataDto()
        {
        }
    }

    public class LM_CurrentDataDto
    {
        public int PanelId { get; set; }
        public string Status { get; set; }
        public string Snapshot { get; set; }

        public LM_CurrentDataDto()
        {
        }
    }

    public class LM_ScenarioPanelDto
    {
        public int ScenarioId { get; set; }
        public int PanelId { get; set; }

        public LM_ScenarioPanelDto()
        {
        }
    }

    public class LM_ModuleTagDto
    {
        public int PanelId { get; set; }
        public int ModuleId { get; set; }
        public string ImgTag { get; set; }

        public LM_ModuleTagDto()
        {
        }
    }

    public class LM_ModuleScenario
    {
        public int ModuleId { get; set; }
        public string ImgTag { get; set; }

        public LM_ModuleScenario()
        {
        }
    }

    /// <summary>
    /// Groups the module images of one panel; Modules is null after construction, so a list must be
    /// assigned before adding to it.
    /// </summary>
    public class LM_ModulesPanelScenario
    {
        public int PanelId { get; set; }
        public List<LM_ModuleScenario> Modules { get; set; }

        public LM_ModulesPanelScenario()
        {
        }
    }

    /// <summary>
    /// Maps one corridor to the ids of its panels; PanelIdList also starts null.
    /// </summary>
    public class Panels4Corridor
    {
        public int CorridorId { get; set; }
        public List<int> PanelIdList { get; set; }

        public Panels4Corridor()
        {
        }
    }
}
