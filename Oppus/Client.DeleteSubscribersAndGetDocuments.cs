using System.Threading.Tasks;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using Newtonsoft.Json;
using System.Linq;
using System.Net;
using System.Collections.Generic;
using System.Threading;
using System.Globalization;
using System;

namespace Oppus
{
	#pragma warning disable // Disable all warnings

	internal partial class Client
	{
		/// <summary>
		/// Unsubscribes one or more email addresses from future package on-boarding email communications.
		/// </summary>
		/// <param name="authorization">Authorization value formatted with &lt;StrategyName&gt; &lt;SignatureValue&gt;</param>
		/// <param name="ownerId">The owner's unique ID</param>
		/// <param name="body">An array of email addresses to be unsubscribed from future email communications.</param>
		/// <returns>Successfully unsubscribed the specified email addresses</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<string> DeleteCompanyaccountOwneridSubscribersAsync(string authorization, string ownerId, System.Collections.Generic.IEnumerable<string> body, System.Threading.CancellationToken cancellationToken)
		{
			// Checked before any request object exists, so a missing owner ID fails without
			// touching the network.
			if (ownerId == null)
				throw new System.ArgumentNullException("ownerId");
			
			// The shared HttpClient is borrowed, not owned; disposeClient_ stays false so the
			// finally block never disposes it.
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new System.Net.Http.HttpRequestMessage())
				{
					// This check sits inside the using block, so the request message is still
					// disposed when it throws.
					if (authorization == null)
						throw new System.ArgumentNullException("authorization");
					request_.Headers.TryAddWithoutValidation("authorization", ConvertToString(authorization, System.Globalization.CultureInfo.InvariantCulture));
					// A null body serializes to the JSON literal null rather than an empty array;
					// an empty sequence sends [].
					var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
					content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
					request_.Content = content_;

					// The address list travels as a JSON body on a DELETE request, which is
					// unusual, so content and method must stay together here.
					request_.Method = new System.Net.Http.HttpMethod("DELETE");
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));
					
					var urlBuilder_ = new System.Text.StringBuilder();
					urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/companyAccount/{ownerId}/subscribers");
					// The owner ID is percent-escaped before it replaces the placeholder, so an ID
					// containing "/" or "?" stays one path segment instead of changing the route.
					urlBuilder_.Replace("{ownerId}", System.Uri.EscapeDataString(ConvertToString(ownerId, System.Globalization.CultureInfo.InvariantCulture)));

					var url_ = urlBuilder_.ToString();
					// RelativeOrAbsolute accepts the path-only URL produced when BaseUrl is null;
					// it then resolves against the HttpClient's own base address.
					request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// ResponseHeadersRead returns as soon as headers arrive, so the body is still
					// streaming and the response must stay undisposed until it has been read
					// below.
					var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					// The flag lets the finally block release the response on every path,
					// including when reading or validating the body throws.
					var disposeResponse_ = true;
					try
					{
						// Response and content headers are merged into one map for the exception
						// and reader; a content header with the same key as a response header
						// overwrites it.
						var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						if (status_ < 200 || status_ >= 300)
						{
							var errorText_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, errorText_, headers_, null);
						}
						var responseData_ = await ReadObjectResponseAsync<string>(response_, headers_, cancellationToken).ConfigureAwait(false);
						// The service is expected to answer with a JSON string; an empty or null
						// payload is treated as an error even when the status code reports
						// success.
						if (responseData_.Object == null)
							throw new ApiException("Response was null which was not expected.", status_, responseData_.Text, headers_, null);

						return responseData_.Object;
					}
					finally
					{
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <param name="authorization">Authorization value formatted with &lt;StrategyName&gt; &lt;SignatureValue&gt;</param>
		/// <param name="ownerId">The owner's unique ID</param>
		/// <param name="skip">Use this parameter to skip a defined number of records in the returned results.</param>
		/// <param name="page">Use this parameter to define pagination of the returned results. Starts at page 1</param>
		/// <param name="limit">Use this parameter to limit the number of records returned</param>
		/// <param name="select">Use this parameter to define which fields are displayed in the response</param>
		/// <param name="text">Use this parameter to search using a simple text string</param>
		/// <param name="term">Use this parameter to search using a MongoDB query syntax JSON string. We make use of the  mquery package from Automattic to sanitise arguments and prevet arbitrary operators  from being executed on the database.</param>
		/// <param name="searchFields">Use this parameter to specify a subset of fields to search when using the &lt;code&gt;text&lt;/code&gt; parameter. In  this example, the default fields are overriden so that the the list of documents  is filtered according to a search on default fields and the &lt;code&gt;additionalData&lt;/code&gt; fields in the  Documents collection.</param>
		/// <param name="sort">Use this parameter to sort returned results based on a field</param>
		/// <param name="exclude">Use this parameter to exclude fields from the returned results</param>
		/// <param name="count">Use this parameter to request the number of documents in the results set.</param>
		/// <returns>Successfully found documents</returns>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<CompanyAccount_documentsListModel> GetCompanyaccountOwneridDocumentsAsync(string authorization, string ownerId, int? skip, int? page, int? limit, System.Collections.Generic.IEnumerable<Anonymous124> select, string text, string term, System.Collections.Generic.IEnumerable<Anonymous125> searchFields, System.Collections.Generic.IEnumerable<Anonymous126> sort, System.Collections.Generic.IEnumerable<string> exclude, bool? count, System.Collections.Generic.IEnumerable<bool> atomEnabled, System.Collections.Generic.IEnumerable<bool> remTagsInitialized, System.Collections.Generic.IEnumerable<bool> peTagsInitialized, System.Collections.Generic.IEnumerable<string> lastConformityIdCC, System.Collections.Generic.IEnumerable<string> idCC, System.Collections.Generic.IEnumerable<string> parent, System.Collections.Generic.IEnumerable<string> documentType, System.Collections.Generic.IEnumerable<string> contractType, System.Collections.Generic.IEnumerable<Anonymous127> contractInformation_nature, System.Collections.Generic.IEnumerable<Anonymous128> contractInformation_motifCDD, System.Collections.Generic.IEnumerable<Anonymous129> contractInformation_professionnalCategory, System.Collections.Generic.IEnumerable<string> parentCompany, System.Collections.Generic.IEnumerable<string> parentEmployee, System.Collections.Generic.IEnumerable<string> parentTemplate, System.Collections.Generic.IEnumerable<string> clientAccount, System.Collections.Generic.IEnumerable<string> name, System.Collections.Generic.IEnumerable<string> pdf, System.Collections.Generic.IEnumerable<string> title, System.Collections.Generic.IEnumerable<Anonymous130> status, System.Collections.Generic.IEnumerable<string> fingerprint, System.Collections.Generic.IEnumerable<bool> firstOpening, System.Collections.Generic.IEnumerable<string> footNote, System.Collections.Generic.IEnumerable<bool> helloSign_completed, System.Collections.Generic.IEnumerable<bool> helloSign_hasBeenCanceled, System.Collections.Generic.IEnumerable<string> helloSign_requestId, System.Collections.Generic.IEnumerable<bool> docuSign_completed, System.Collections.Generic.IEnumerable<bool> docuSign_hasBeenCanceled, System.Collections.Generic.IEnumerable<string> docuSign_requestId, System.Collections.Generic.IEnumerable<bool> jeSignExpert_completed, System.Collections.Generic.IEnumerable<bool> jeSignExpert_hasBeenCanceled, System.Collections.Generic.IEnumerable<string> jeSignExpert_requestId, System.Collections.Generic.IEnumerable<string> styleCustomization, System.Collections.Generic.IEnumerable<string> additionalData_genderRule, System.Collections.Generic.IEnumerable<bool> additionalData_neverShowOpercule, System.Collections.Generic.IEnumerable<string> additionalData_keepOutdatedClauses, System.Collections.Generic.IEnumerable<string> additionalData_compressedDocumentHtml, System.Collections.Generic.IEnumerable<string> additionalData_stylesheet, System.Collections.Generic.IEnumerable<double> timeCounter, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> clauses, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> localClauses, System.Collections.Generic.IEnumerable<string> _id, System.Collections.Generic.IEnumerable<System.DateTimeOffset> createdAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> updatedAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> touchedAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> deletedAt, System.Collections.Generic.IEnumerable<string> createdBy, System.Collections.Generic.IEnumerable<string> updatedBy, System.Collections.Generic.IEnumerable<string> embed, bool? flatten)
		{
			// Overload without a cancellation token: forwards every filter unchanged and passes
			// CancellationToken.None, so this call cannot be cancelled by the caller.
			return GetCompanyaccountOwneridDocumentsAsync(authorization, ownerId, skip, page, limit, select, text, term, searchFields, sort, exclude, count, atomEnabled, remTagsInitialized, peTagsInitialized, lastConformityIdCC, idCC, parent, documentType, contractType, contractInformation_nature, contractInformation_motifCDD, contractInformation_professionnalCategory, parentCompany, parentEmployee, parentTemplate, clientAccount, name, pdf, title, status, fingerprint, firstOpening, footNote, helloSign_completed, helloSign_hasBeenCanceled, helloSign_requestId, docuSign_completed, docuSign_hasBeenCanceled, docuSign_requestId, jeSignExpert_completed, jeSignExpert_hasBeenCanceled, jeSignExpert_requestId, styleCustomization, additionalData_genderRule, additionalData_neverShowOpercule, additionalData_keepOutdatedClauses, additionalData_compressedDocumentHtml, additionalData_stylesheet, timeCounter, clauses, localClauses, _id, createdAt, updatedAt, touchedAt, deletedAt, createdBy, updatedBy, embed, flatten, System.Threading.CancellationToken.None);
		}
	}

	#pragma warning restore  // Enable all warnings
}
