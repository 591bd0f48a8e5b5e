/*
 * Plain data shapes for handover candidates: each has an id, type and description, and the
 * container starts with an empty, non-null list.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.Services;

namespace WebDesktopApp.Services
{
    public class HandoverCandidateDto
    {
        public string Id { get; set; }
        public string Type { get; set; }
        public string Description { get; set; }
    }

    public class HandoverCandidatesDto
    {
        public List<HandoverCandidateDto> Candidates { get; set; } = new List<HandoverCandidateDto>();
    }
}
