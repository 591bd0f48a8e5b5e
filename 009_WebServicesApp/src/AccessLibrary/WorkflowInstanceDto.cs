/*
 * Carries the identifiers that link a workflow instance to its template, task, owner, assignee and
 * optional area.
 */
namespace AccessLibrary
{
    public class WorkflowInstanceDto
    {
        public int WorkflowTemplateID { get;set; }

        public int TaskInstanceID { get; set; }

        public int OwnerID { get; set; }

        public int AssigneeID { get; set; }

        public int WorkflowInstanceID { get; set; }

        public int? AreaID { get; set; }
    }
}
