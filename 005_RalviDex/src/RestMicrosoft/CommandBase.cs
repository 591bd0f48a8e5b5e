using System;
using RalviDex.Abstraction;

namespace RalviDex.RestMicrosoft
{
    /// <summary>
    /// Base class for commands that are going to interact with the Calrara Backend through the REST
    /// client.
    /// </summary>
    public abstract class CommandBase : ICommand
    {
        /// <summary>
        /// Instance of the client used to interact with the Calrara Back end.
        /// </summary>
        protected readonly IRestClient client;

        /// <summary>
        /// Every command sends through this one client; a null client is rejected here so Execute
        /// never fails later on a null reference.
        /// </summary>
        protected CommandBase(IRestClient restClient)
        {
            if (restClient == null) {
                throw new ArgumentNullException("restClient");
            }

            client = restClient;
        }

        #region ICommand implementation

        public bool Execute(string assetType, string assetUid, string content)
        {
            // Only 200 OK counts as success, so a 201 Created or 204 No Content reply makes
            // Execute return false.
            return client.SendRequest(GetRequest(assetType, assetUid, content))
                         .StatusCode == System.Net.HttpStatusCode.OK;
        }

        #endregion

        /// <summary>
        /// Builds a IRestRequest object based on the given <param name="assetType" />,
        /// <param name="assetUid" /> and <param param="content" />. 
        /// </summary>
        /// <param name="assetType">The asset type the <see>ICommand</see> should handle.</param>
        /// <param name="assetUid">The asset uid the request should be sent to.</param>
        /// <param name="content">The content the <see>IRestRequest</see> should send.</param>
        protected abstract IRestRequest GetRequest(
            string assetType,
            string assetUid,
            string content
        );
    }
}
