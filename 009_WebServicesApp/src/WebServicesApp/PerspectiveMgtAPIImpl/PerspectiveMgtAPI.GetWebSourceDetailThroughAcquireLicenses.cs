/*
 * Wraps remote SOAP operations as client methods on SoapHttpClientProtocol, one group per
 * operation. Each synchronous method packs its arguments into an object array, passes it with the
 * operation name to Invoke, and casts the first result. Each Async pair hands the same array to
 * InvokeAsync along with a SendOrPostCallback that is created on first use and cached in a field.
 * Each On...OperationCompleted handler turns the framework's InvokeCompletedEventArgs into event
 * args and raises the matching ...Completed event. Those cached callback fields and events are
 * per-instance state shared by an Async method and its handler.
 */
using System;
using System.ComponentModel;
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace WebServicesApp.PerspectiveMgtAPIImpl
{
	public partial class PerspectiveMgtAPI : System.Web.Services.Protocols.SoapHttpClientProtocol {

		/// <summary>
		/// RPC-style call with literal encoding: the empty first argument leaves the SOAP action
		/// blank, and the request and response wrapper elements are qualified with the given
		/// service namespace. The return attribute below names the response part "return", which is
		/// where the serializer looks for the value to hand back as results[0].
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlElementAttribute("return")]
		public webSourceDetail getWebSourceDetail(sessionId arg0, objectId arg1) {
			// The name string must equal this method's name, because Invoke looks up the SOAP
			// metadata (the attributes above) by that name through reflection. The array order
			// must match the parameter order, because arguments are serialized positionally. The
			// call blocks until the response arrives, and a SOAP fault surfaces as an exception
			// thrown from here.
			object[] results = this.Invoke("getWebSourceDetail", new object[] {
						arg0,
						arg1});
			// results holds the deserialized return value first. The cast only reinterprets the
			// object, so a missing or nil return element comes back as null rather than throwing.
			return ((webSourceDetail)(results[0]));
		}

		/// <summary>
		/// Completion handler for the setImageInfo operation. It builds a plain
		/// AsyncCompletedEventArgs because that operation carries no result, only the error,
		/// cancellation flag and caller state.
		/// </summary>
		private void OnsetImageInfoOperationCompleted(object arg) {
			// With no subscriber, the completion is dropped without notice, including any Error
			// the call produced, so callers of the Async form must attach the event before
			// starting the call.
			if ((this.setImageInfoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.setImageInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Convenience overload that passes a null userState, so completions from several such
		/// calls cannot be told apart by state.
		/// </summary>
		public void getWebSourceDetailAsync(sessionId arg0, objectId arg1) {
			this.getWebSourceDetailAsync(arg0, arg1, null);
		}
		
		/// <summary>
		/// The userState travels untouched to the completion event, and the same object can be
		/// given to CancelAsync to cancel this particular call.
		/// </summary>
		public void getWebSourceDetailAsync(sessionId arg0, objectId arg1, object userState) {
			// The delegate is built once and reused for every later call on this instance, so all
			// getWebSourceDetail completions go through the one handler below.
			if ((this.getWebSourceDetailOperationCompleted == null)) {
				this.getWebSourceDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWebSourceDetailOperationCompleted);
			}
			// Returns at once. The same operation name is used as in the synchronous form, so both
			// paths share one set of SOAP attributes. When the call finishes, the framework
			// invokes the cached callback with an InvokeCompletedEventArgs.
			this.InvokeAsync("getWebSourceDetail", new object[] {
						arg0,
						arg1}, this.getWebSourceDetailOperationCompleted, userState);
		}
		
		/// <summary>
		/// Runs via the callback passed to InvokeAsync. The arg parameter is typed object only to
		/// fit SendOrPostCallback, so the cast below always expects InvokeCompletedEventArgs.
		/// </summary>
		private void OngetWebSourceDetailOperationCompleted(object arg) {
			if ((this.getWebSourceDetailCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				// Unlike the void operations, the whole Results array is handed to typed event
				// args, so the subscriber can read the returned detail along with Error, Cancelled
				// and UserState.
				this.getWebSourceDetailCompleted(this, new getWebSourceDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Array return: XmlArray names the wrapper element "return", and XmlArrayItem reads each
		/// entry from an unqualified "item" child. For example, a response of return with three
		/// item children becomes an objectId[] of length 3.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlArrayAttribute("return")]
		[return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public objectId[] listMessages(sessionId arg0) {
			// The one-element array still has to be an array, because Invoke always takes the
			// parameters as an object[] in declaration order.
			object[] results = this.Invoke("listMessages", new object[] {
						arg0});
			// The array is cast as a whole; its length is whatever number of item elements the
			// response held.
			return ((objectId[])(results[0]));
		}
		
		/// <summary>
		/// Forwards a null userState to the overload below.
		/// </summary>
		public void listMessagesAsync(sessionId arg0) {
			this.listMessagesAsync(arg0, null);
		}
		
		public void listMessagesAsync(sessionId arg0, object userState) {
			// Lazy creation mirrors the other operations; the field stays set for the lifetime of
			// the proxy.
			if ((this.listMessagesOperationCompleted == null)) {
				this.listMessagesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistMessagesOperationCompleted);
			}
			// The session argument is the only payload; the callback and state are kept by the
			// framework for the completion, not sent.
			this.InvokeAsync("listMessages", new object[] {
						arg0}, this.listMessagesOperationCompleted, userState);
		}
		
		/// <summary>
		/// Raises listMessagesCompleted on the context InvokeAsync captured, typically the caller's
		/// UI thread when one exists.
		/// </summary>
		private void OnlistMessagesOperationCompleted(object arg) {
			if ((this.listMessagesCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.listMessagesCompleted(this, new listMessagesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Same array-of-item response mapping as listMessages, with a plain string as the second
		/// request part.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlArrayAttribute("return")]
		[return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public objectId[] searchSources(sessionId arg0, string arg1) {
			// arg1 is sent as the string value given; no trimming or validation happens on this
			// side.
			object[] results = this.Invoke("searchSources", new object[] {
						arg0,
						arg1});
			return ((objectId[])(results[0]));
		}
		
		public void searchSourcesAsync(sessionId arg0, string arg1) {
			this.searchSourcesAsync(arg0, arg1, null);
		}
		
		/// <summary>
		/// Both overloads end here; the three-argument form is the only one that actually starts
		/// the call.
		/// </summary>
		public void searchSourcesAsync(sessionId arg0, string arg1, object userState) {
			if ((this.searchSourcesOperationCompleted == null)) {
				this.searchSourcesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsearchSourcesOperationCompleted);
			}
			this.InvokeAsync("searchSources", new object[] {
						arg0,
						arg1}, this.searchSourcesOperationCompleted, userState);
		}
		
		/// <summary>
		/// Typed args carry Results so the handler of searchSourcesCompleted can read the
		/// objectId[] found.
		/// </summary>
		private void OnsearchSourcesOperationCompleted(object arg) {
			if ((this.searchSourcesCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.searchSourcesCompleted(this, new searchSourcesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Void operation, so there are no return attributes; the XmlArrayItem attributes on the
		/// parameters make each array element go out as an unqualified item element, for example
		/// two ids become two item children of arg1.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		public void unsubscribeDecorators(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
			// The response is discarded; returning normally is the only sign of success, and a
			// fault still throws.
			this.Invoke("unsubscribeDecorators", new object[] {
						arg0,
						arg1,
						arg2});
		}
		
		public void unsubscribeDecoratorsAsync(sessionId arg0, objectId[] arg1, string[] arg2) {
			this.unsubscribeDecoratorsAsync(arg0, arg1, arg2, null);
		}
		
		/// <summary>
		/// Follows the common Async shape: lazily create the cached callback, then start the call
		/// with the same three arguments as the synchronous form.
		/// </summary>
		public void unsubscribeDecoratorsAsync(sessionId arg0, objectId[] arg1, string[] arg2, object userState) {
			if ((this.unsubscribeDecoratorsOperationCompleted == null)) {
				this.unsubscribeDecoratorsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeDecoratorsOperationCompleted);
			}
			this.InvokeAsync("unsubscribeDecorators", new object[] {
						arg0,
						arg1,
						arg2}, this.unsubscribeDecoratorsOperationCompleted, userState);
		}
		
		/// <summary>
		/// Uses AsyncCompletedEventArgs because the operation returns nothing, so Results is not
		/// forwarded.
		/// </summary>
		private void OnunsubscribeDecoratorsOperationCompleted(object arg) {
			if ((this.unsubscribeDecoratorsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.unsubscribeDecoratorsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Takes an array of ids and returns an array of snapshotInfo; no check here ties the
		/// output length or order to the input.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlArrayAttribute("return")]
		[return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public snapshotInfo[] getSnapshotsInfo(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
			// Both array parameters are boxed as single entries of the object array, not spread
			// into it.
			object[] results = this.Invoke("getSnapshotsInfo", new object[] {
						arg0,
						arg1});
			return ((snapshotInfo[])(results[0]));
		}
		
		public void getSnapshotsInfoAsync(sessionId arg0, objectId[] arg1) {
			this.getSnapshotsInfoAsync(arg0, arg1, null);
		}
		
		/// <summary>
		/// The snapshot request is queued without blocking; the snapshotInfo[] arrives later
		/// through getSnapshotsInfoCompleted.
		/// </summary>
		public void getSnapshotsInfoAsync(sessionId arg0, objectId[] arg1, object userState) {
			if ((this.getSnapshotsInfoOperationCompleted == null)) {
				this.getSnapshotsInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetSnapshotsInfoOperationCompleted);
			}
			this.InvokeAsync("getSnapshotsInfo", new object[] {
						arg0,
						arg1}, this.getSnapshotsInfoOperationCompleted, userState);
		}
		
		/// <summary>
		/// Passes Results on, so the typed args can expose the snapshotInfo[] returned.
		/// </summary>
		private void OngetSnapshotsInfoOperationCompleted(object arg) {
			if ((this.getSnapshotsInfoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getSnapshotsInfoCompleted(this, new getSnapshotsInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
		
		/// <summary>
		/// Single-element return named "return", cast to objectId below.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlElementAttribute("return")]
		public objectId copyDisplay(sessionId arg0, objectId arg1) {
			// Two parts are sent: the session and the id of the display to copy.
			object[] results = this.Invoke("copyDisplay", new object[] {
						arg0,
						arg1});
			// The response value is cast straight to objectId; a nil response yields null.
			return ((objectId)(results[0]));
		}
		
		public void copyDisplayAsync(sessionId arg0, objectId arg1) {
			this.copyDisplayAsync(arg0, arg1, null);
		}
		
		/// <summary>
		/// The caller's userState is the only way to match this completion to its request when
		/// several copies run at once.
		/// </summary>
		public void copyDisplayAsync(sessionId arg0, objectId arg1, object userState) {
			if ((this.copyDisplayOperationCompleted == null)) {
				this.copyDisplayOperationCompleted = new System.Threading.SendOrPostCallback(this.OncopyDisplayOperationCompleted);
			}
			this.InvokeAsync("copyDisplay", new object[] {
						arg0,
						arg1}, this.copyDisplayOperationCompleted, userState);
		}
		
		/// <summary>
		/// copyDisplayCompleted receives the new objectId through the typed args built from
		/// Results.
		/// </summary>
		private void OncopyDisplayOperationCompleted(object arg) {
			if ((this.copyDisplayCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.copyDisplayCompleted(this, new copyDisplayCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Array response under "return" with unqualified item entries, as with listMessages.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlArrayAttribute("return")]
		[return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public objectId[] listOfAssociatedPerspectivesWithTiler(sessionId arg0, objectId arg1) {
			// The operation name string has to stay in step with the method name, or Invoke cannot
			// find this method's metadata.
			object[] results = this.Invoke("listOfAssociatedPerspectivesWithTiler", new object[] {
						arg0,
						arg1});
			return ((objectId[])(results[0]));
		}

		public void listOfAssociatedPerspectivesWithTilerAsync(sessionId arg0, objectId arg1) {
			this.listOfAssociatedPerspectivesWithTilerAsync(arg0, arg1, null);
		}

		/// <summary>
		/// Caches the delegate on first use, then starts the asynchronous call.
		/// </summary>
		public void listOfAssociatedPerspectivesWithTilerAsync(sessionId arg0, objectId arg1, object userState) {
			if ((this.listOfAssociatedPerspectivesWithTilerOperationCompleted == null)) {
				this.listOfAssociatedPerspectivesWithTilerOperationCompleted = new System.Threading.SendOrPostCallback(this.OnlistOfAssociatedPerspectivesWithTilerOperationCompleted);
			}
			this.InvokeAsync("listOfAssociatedPerspectivesWithTiler", new object[] {
						arg0,
						arg1}, this.listOfAssociatedPerspectivesWithTilerOperationCompleted, userState);
		}

		/// <summary>
		/// Typed event args wrap Results so subscribers get the objectId[].
		/// </summary>
		private void OnlistOfAssociatedPerspectivesWithTilerOperationCompleted(object arg) {
			if ((this.listOfAssociatedPerspectivesWithTilerCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.listOfAssociatedPerspectivesWithTilerCompleted(this, new listOfAssociatedPerspectivesWithTilerCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Single complex return element named "return", deserialized as displetInfo2.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlElementAttribute("return")]
		public displetInfo2 getDispletInfo2(sessionId arg0, objectId arg1) {
			// Sends the session and the target id in that order.
			object[] results = this.Invoke("getDispletInfo2", new object[] {
						arg0,
						arg1});
			return ((displetInfo2)(results[0]));
		}

		public void getDispletInfo2Async(sessionId arg0, objectId arg1) {
			this.getDispletInfo2Async(arg0, arg1, null);
		}

		/// <summary>
		/// Each Async overload pair shares one cached delegate field per operation.
		/// </summary>
		public void getDispletInfo2Async(sessionId arg0, objectId arg1, object userState) {
			if ((this.getDispletInfo2OperationCompleted == null)) {
				this.getDispletInfo2OperationCompleted = new System.Threading.SendOrPostCallback(this.OngetDispletInfo2OperationCompleted);
			}
			this.InvokeAsync("getDispletInfo2", new object[] {
						arg0,
						arg1}, this.getDispletInfo2OperationCompleted, userState);
		}

		/// <summary>
		/// Raises getDispletInfo2Completed only if a handler is attached.
		/// </summary>
		private void OngetDispletInfo2OperationCompleted(object arg) {
			if ((this.getDispletInfo2Completed != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getDispletInfo2Completed(this, new getDispletInfo2CompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Void call whose second part is a string array serialized as unqualified item elements.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		public void unsubscribeAllSquidModeConfigurations(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
			// Returns nothing; a fault from the service is the only failure signal and is thrown
			// here.
			this.Invoke("unsubscribeAllSquidModeConfigurations", new object[] {
						arg0,
						arg1});
		}

		public void unsubscribeAllSquidModeConfigurationsAsync(sessionId arg0, string[] arg1) {
			this.unsubscribeAllSquidModeConfigurationsAsync(arg0, arg1, null);
		}

		/// <summary>
		/// The string array is held by reference until the request is serialized, so changing it
		/// right after this call could change what is sent.
		/// </summary>
		public void unsubscribeAllSquidModeConfigurationsAsync(sessionId arg0, string[] arg1, object userState) {
			if ((this.unsubscribeAllSquidModeConfigurationsOperationCompleted == null)) {
				this.unsubscribeAllSquidModeConfigurationsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeAllSquidModeConfigurationsOperationCompleted);
			}
			this.InvokeAsync("unsubscribeAllSquidModeConfigurations", new object[] {
						arg0,
						arg1}, this.unsubscribeAllSquidModeConfigurationsOperationCompleted, userState);
		}

		/// <summary>
		/// Completion carries no result, only error, cancellation and state.
		/// </summary>
		private void OnunsubscribeAllSquidModeConfigurationsOperationCompleted(object arg) {
			if ((this.unsubscribeAllSquidModeConfigurationsCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.unsubscribeAllSquidModeConfigurationsCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Four request parts, including a displetInfo structure and a bool.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlElementAttribute("return")]
		public objectId createDisplet(sessionId arg0, objectId arg1, displetInfo arg2, bool arg3) {
			// The bool is boxed into the object array; the serializer writes its value as an XML
			// boolean part.
			object[] results = this.Invoke("createDisplet", new object[] {
						arg0,
						arg1,
						arg2,
						arg3});
			// The created object's id is read from the "return" element.
			return ((objectId)(results[0]));
		}

		public void createDispletAsync(sessionId arg0, objectId arg1, displetInfo arg2, bool arg3) {
			this.createDispletAsync(arg0, arg1, arg2, arg3, null);
		}

		/// <summary>
		/// Same four arguments as the synchronous form, plus the caller's state for matching the
		/// completion.
		/// </summary>
		public void createDispletAsync(sessionId arg0, objectId arg1, displetInfo arg2, bool arg3, object userState) {
			if ((this.createDispletOperationCompleted == null)) {
				this.createDispletOperationCompleted = new System.Threading.SendOrPostCallback(this.OncreateDispletOperationCompleted);
			}
			this.InvokeAsync("createDisplet", new object[] {
						arg0,
						arg1,
						arg2,
						arg3}, this.createDispletOperationCompleted, userState);
		}

		/// <summary>
		/// Exposes the new objectId through createDispletCompletedEventArgs.
		/// </summary>
		private void OncreateDispletOperationCompleted(object arg) {
			if ((this.createDispletCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.createDispletCompleted(this, new createDispletCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Void operation taking a string array sent as item elements.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		public void unsubscribeDisplayPool(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg1) {
			// Blocks until the service acknowledges; nothing is read from the response.
			this.Invoke("unsubscribeDisplayPool", new object[] {
						arg0,
						arg1});
		}

		public void unsubscribeDisplayPoolAsync(sessionId arg0, string[] arg1) {
			this.unsubscribeDisplayPoolAsync(arg0, arg1, null);
		}

		/// <summary>
		/// Starts the unsubscribe without waiting; success or failure is reported only through the
		/// completion event.
		/// </summary>
		public void unsubscribeDisplayPoolAsync(sessionId arg0, string[] arg1, object userState) {
			if ((this.unsubscribeDisplayPoolOperationCompleted == null)) {
				this.unsubscribeDisplayPoolOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribeDisplayPoolOperationCompleted);
			}
			this.InvokeAsync("unsubscribeDisplayPool", new object[] {
						arg0,
						arg1}, this.unsubscribeDisplayPoolOperationCompleted, userState);
		}

		/// <summary>
		/// No result to pass on, so plain AsyncCompletedEventArgs are raised.
		/// </summary>
		private void OnunsubscribeDisplayPoolOperationCompleted(object arg) {
			if ((this.unsubscribeDisplayPoolCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.unsubscribeDisplayPoolCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Single complex return read from the "return" element as screenScrapeSourceDetail.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlElementAttribute("return")]
		public screenScrapeSourceDetail getScreenScrapeSourceDetail(sessionId arg0, objectId arg1) {
			// Sends the session and id parts in declaration order.
			object[] results = this.Invoke("getScreenScrapeSourceDetail", new object[] {
						arg0,
						arg1});
			return ((screenScrapeSourceDetail)(results[0]));
		}

		public void getScreenScrapeSourceDetailAsync(sessionId arg0, objectId arg1) {
			this.getScreenScrapeSourceDetailAsync(arg0, arg1, null);
		}

		/// <summary>
		/// Creates the callback once, then queues the request.
		/// </summary>
		public void getScreenScrapeSourceDetailAsync(sessionId arg0, objectId arg1, object userState) {
			if ((this.getScreenScrapeSourceDetailOperationCompleted == null)) {
				this.getScreenScrapeSourceDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetScreenScrapeSourceDetailOperationCompleted);
			}
			this.InvokeAsync("getScreenScrapeSourceDetail", new object[] {
						arg0,
						arg1}, this.getScreenScrapeSourceDetailOperationCompleted, userState);
		}

		/// <summary>
		/// Typed args hold Results for the subscriber to read the detail.
		/// </summary>
		private void OngetScreenScrapeSourceDetailOperationCompleted(object arg) {
			if ((this.getScreenScrapeSourceDetailCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getScreenScrapeSourceDetailCompleted(this, new getScreenScrapeSourceDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Sends an array of moduleInfo for one object; each element is serialized as an
		/// unqualified item.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		public void setModulesInfo(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] moduleInfo[] arg2) {
			// The response is ignored; an exception here means the service rejected the update.
			this.Invoke("setModulesInfo", new object[] {
						arg0,
						arg1,
						arg2});
		}

		public void setModulesInfoAsync(sessionId arg0, objectId arg1, moduleInfo[] arg2) {
			this.setModulesInfoAsync(arg0, arg1, arg2, null);
		}

		/// <summary>
		/// Shares the update path with the sync form through the common operation name.
		/// </summary>
		public void setModulesInfoAsync(sessionId arg0, objectId arg1, moduleInfo[] arg2, object userState) {
			if ((this.setModulesInfoOperationCompleted == null)) {
				this.setModulesInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetModulesInfoOperationCompleted);
			}
			this.InvokeAsync("setModulesInfo", new object[] {
						arg0,
						arg1,
						arg2}, this.setModulesInfoOperationCompleted, userState);
		}

		/// <summary>
		/// Only Error, Cancelled and UserState reach the subscriber, since the operation returns
		/// nothing.
		/// </summary>
		private void OnsetModulesInfoOperationCompleted(object arg) {
			if ((this.setModulesInfoCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.setModulesInfoCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Four parts: session, target id, a detail structure and a string array written as item
		/// elements.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		public void setSourceNameDecoratorDetail(sessionId arg0, objectId arg1, sourceNameDecoratorDetail arg2, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg3) {
			// The argument order in this array must match the four parameters, because they are
			// serialized by position.
			this.Invoke("setSourceNameDecoratorDetail", new object[] {
						arg0,
						arg1,
						arg2,
						arg3});
		}

		public void setSourceNameDecoratorDetailAsync(sessionId arg0, objectId arg1, sourceNameDecoratorDetail arg2, string[] arg3) {
			this.setSourceNameDecoratorDetailAsync(arg0, arg1, arg2, arg3, null);
		}

		/// <summary>
		/// Queues the update with the caller's state for correlation.
		/// </summary>
		public void setSourceNameDecoratorDetailAsync(sessionId arg0, objectId arg1, sourceNameDecoratorDetail arg2, string[] arg3, object userState) {
			if ((this.setSourceNameDecoratorDetailOperationCompleted == null)) {
				this.setSourceNameDecoratorDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsetSourceNameDecoratorDetailOperationCompleted);
			}
			this.InvokeAsync("setSourceNameDecoratorDetail", new object[] {
						arg0,
						arg1,
						arg2,
						arg3}, this.setSourceNameDecoratorDetailOperationCompleted, userState);
		}

		/// <summary>
		/// Completion is raised without results, as for the other void operations.
		/// </summary>
		private void OnsetSourceNameDecoratorDetailOperationCompleted(object arg) {
			if ((this.setSourceNameDecoratorDetailCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.setSourceNameDecoratorDetailCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Void operation with an id and a string array of items.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		public void unsubscribePerspective(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
			// A normal return means the service accepted the request; faults throw.
			this.Invoke("unsubscribePerspective", new object[] {
						arg0,
						arg1,
						arg2});
		}

		public void unsubscribePerspectiveAsync(sessionId arg0, objectId arg1, string[] arg2) {
			this.unsubscribePerspectiveAsync(arg0, arg1, arg2, null);
		}

		/// <summary>
		/// Builds the cached callback on first use, then calls InvokeAsync.
		/// </summary>
		public void unsubscribePerspectiveAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
			if ((this.unsubscribePerspectiveOperationCompleted == null)) {
				this.unsubscribePerspectiveOperationCompleted = new System.Threading.SendOrPostCallback(this.OnunsubscribePerspectiveOperationCompleted);
			}
			this.InvokeAsync("unsubscribePerspective", new object[] {
						arg0,
						arg1,
						arg2}, this.unsubscribePerspectiveOperationCompleted, userState);
		}

		/// <summary>
		/// Reports only the completion status and state, since there is no result.
		/// </summary>
		private void OnunsubscribePerspectiveOperationCompleted(object arg) {
			if ((this.unsubscribePerspectiveCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.unsubscribePerspectiveCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Mirror of the unsubscribe calls: an id plus a string array sent as item elements.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		public void subscribeSource(sessionId arg0, objectId arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
			// Blocks until the service replies; the reply body is not used.
			this.Invoke("subscribeSource", new object[] {
						arg0,
						arg1,
						arg2});
		}

		public void subscribeSourceAsync(sessionId arg0, objectId arg1, string[] arg2) {
			this.subscribeSourceAsync(arg0, arg1, arg2, null);
		}

		/// <summary>
		/// The completion for this call arrives through subscribeSourceCompleted.
		/// </summary>
		public void subscribeSourceAsync(sessionId arg0, objectId arg1, string[] arg2, object userState) {
			if ((this.subscribeSourceOperationCompleted == null)) {
				this.subscribeSourceOperationCompleted = new System.Threading.SendOrPostCallback(this.OnsubscribeSourceOperationCompleted);
			}
			this.InvokeAsync("subscribeSource", new object[] {
						arg0,
						arg1,
						arg2}, this.subscribeSourceOperationCompleted, userState);
		}

		/// <summary>
		/// Raises the event with status only; Results is not forwarded.
		/// </summary>
		private void OnsubscribeSourceOperationCompleted(object arg) {
			if ((this.subscribeSourceCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.subscribeSourceCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Array in, array out: ids sent as items, logoDecoratorDetail entries read back from items
		/// under "return".
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlArrayAttribute("return")]
		[return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public logoDecoratorDetail[] getLogoDecoratorsDetail(sessionId arg0, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] objectId[] arg1) {
			// Both parts go into the object array in declaration order.
			object[] results = this.Invoke("getLogoDecoratorsDetail", new object[] {
						arg0,
						arg1});
			return ((logoDecoratorDetail[])(results[0]));
		}

		public void getLogoDecoratorsDetailAsync(sessionId arg0, objectId[] arg1) {
			this.getLogoDecoratorsDetailAsync(arg0, arg1, null);
		}

		/// <summary>
		/// Caches the delegate once, then queues the request.
		/// </summary>
		public void getLogoDecoratorsDetailAsync(sessionId arg0, objectId[] arg1, object userState) {
			if ((this.getLogoDecoratorsDetailOperationCompleted == null)) {
				this.getLogoDecoratorsDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetLogoDecoratorsDetailOperationCompleted);
			}
			this.InvokeAsync("getLogoDecoratorsDetail", new object[] {
						arg0,
						arg1}, this.getLogoDecoratorsDetailOperationCompleted, userState);
		}

		/// <summary>
		/// Typed args expose the logoDecoratorDetail[] from Results.
		/// </summary>
		private void OngetLogoDecoratorsDetailOperationCompleted(object arg) {
			if ((this.getLogoDecoratorsDetailCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.getLogoDecoratorsDetailCompleted(this, new getLogoDecoratorsDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}

		/// <summary>
		/// Returns one nullable bool per item the response holds, so each entry may be true, false
		/// or null; a null entry is a third state, not false.
		/// </summary>
		[System.Web.Services.Protocols.SoapRpcMethodAttribute("", RequestNamespace="http://openapi.cms.barco.com/", ResponseNamespace="http://openapi.cms.barco.com/", Use=System.Web.Services.Description.SoapBindingUse.Literal)]
		[return: System.Xml.Serialization.XmlArrayAttribute("return")]
		[return: System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
		public System.Nullable<bool>[] acquireLicenses(sessionId arg0, string arg1, [System.Xml.Serialization.XmlArrayItemAttribute("item", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] string[] arg2) {
			// Three parts: session, a string, and a string array written as unqualified items.
			object[] results = this.Invoke("acquireLicenses", new object[] {
						arg0,
						arg1,
						arg2});
			// The cast needs the deserialized object to be exactly a bool? array, which the return
			// type in this signature makes the serializer build.
			return ((System.Nullable<bool>[])(results[0]));
		}

		public void acquireLicensesAsync(sessionId arg0, string arg1, string[] arg2) {
			this.acquireLicensesAsync(arg0, arg1, arg2, null);
		}

		/// <summary>
		/// Queues the request; the bool? array arrives later through acquireLicensesCompleted.
		/// </summary>
		public void acquireLicensesAsync(sessionId arg0, string arg1, string[] arg2, object userState) {
			if ((this.acquireLicensesOperationCompleted == null)) {
				this.acquireLicensesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnacquireLicensesOperationCompleted);
			}
			this.InvokeAsync("acquireLicenses", new object[] {
						arg0,
						arg1,
						arg2}, this.acquireLicensesOperationCompleted, userState);
		}

		/// <summary>
		/// Typed args wrap Results so the subscriber can read the per-item bool? outcomes.
		/// </summary>
		private void OnacquireLicensesOperationCompleted(object arg) {
			if ((this.acquireLicensesCompleted != null)) {
				System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
				this.acquireLicensesCompleted(this, new acquireLicensesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
			}
		}
	}
}
