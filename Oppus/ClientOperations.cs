/*
 * Wraps endpoints of a remote JSON API as async methods on Client. Six connector operations take a
 * token path segment: validate it, delete it, list a company's documents, fetch an employee's
 * link, and PATCH a company or an employee with a JSON body. Two more list items under
 * /companyAccount/{ownerId} with many optional query filters. Each full method builds a URL from
 * BaseUrl plus a path template whose placeholders are filled with escaped values, then sends one
 * request through the shared _httpClient. A 200 reply is parsed by ReadObjectResponseAsync; any
 * other status, or a null result, becomes an ApiException.
 */
#pragma warning disable 108 // Disable "CS0108 '{derivedDto}.ToJson()' hides inherited member '{dtoBase}.ToJson()'. Use the new keyword if hiding was intended."
#pragma warning disable 114 // Disable "CS0114 '{derivedDto}.RaisePropertyChanged(String)' hides inherited member 'dtoBase.RaisePropertyChanged(String)'. To make the current member override that implementation, add the override keyword. Otherwise add the new keyword."
#pragma warning disable 472 // Disable "CS0472 The result of the expression is always 'false' since a value of type 'Int32' is never equal to 'null' of type 'Int32?'
#pragma warning disable 162 // Disable "CS0162 Unreachable code"
#pragma warning disable 219 // Disable "CS0219 The variable 'XXX' is assigned but its value is never used"
#pragma warning disable 1591 // Disable "CS1591 Missing XML comment for publicly visible type or member 'XXX'"
#pragma warning disable 8073 // Disable "CS8073 The result of the expression is always 'false' since a value of type 'T' is never equal to 'null' of type 'T?'"
#pragma warning disable 3016 // Disable "CS3016 Arrays as attribute arguments is not CLS-compliant"

namespace Oppus
{
	using System = global::System;

	internal partial class Client
	{
		/// <summary>Valide le jeton du connecteur d'un cabinet</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<string> _PostConnectorBridatoTokenValidateAsync(string token)
		{
			// Convenience form for callers without cancellation: it forwards to the overload below
			// with CancellationToken.None and returns that task unchanged, so any exception
			// appears when the task is awaited.
			return _PostConnectorBridatoTokenValidateAsync(token, System.Threading.CancellationToken.None);
		}

		/// <summary>Valide le jeton du connecteur d'un cabinet</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<string> _PostConnectorBridatoTokenValidateAsync(string token, System.Threading.CancellationToken cancellationToken)
		{
			// The check runs inside an async method, so a null token faults the returned task with
			// ArgumentNullException rather than throwing at the call site, and no URL or request
			// is built.
			if (token == null)
				throw new System.ArgumentNullException("token");

			// The URL is assembled as text in a StringBuilder, so the placeholder can be replaced
			// in place once the whole template has been appended.
			var urlBuilder_ = new System.Text.StringBuilder();
			// TrimEnd('/') strips trailing slashes from BaseUrl so that the join with the
			// template, which starts with '/', leaves a single separator: a BaseUrl of "x/api/"
			// gives "x/api/connector/bridato/{token}/validate". A null BaseUrl leaves just the
			// relative path.
			urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/connector/bridato/{token}/validate");
			// EscapeDataString percent-encodes reserved characters, so a token such as "a/b c"
			// goes in as "a%2Fb%20c" and stays one path segment instead of adding a level to the
			// route.
			urlBuilder_.Replace("{token}", System.Uri.EscapeDataString(ConvertToString(token, System.Globalization.CultureInfo.InvariantCulture)));

			// The shared _httpClient is borrowed, not created here; disposeClient_ is false, so
			// the outer finally leaves the client open for later calls on this Client.
			var client_ = _httpClient;
			var disposeClient_ = false;
			// This try/finally only disposes the client when disposeClient_ is set; with it false,
			// the block releases nothing and exceptions pass through unchanged.
			try
			{
				// Disposing the request message at the end of this block also disposes any content
				// attached to it.
				using (var request_ = new System.Net.Http.HttpRequestMessage())
				{
					// Although the POST has nothing to send, a StringContent is attached, so the
					// request goes out with a zero-length body and a Content-Type of
					// application/json with UTF-8 rather than with no content at all.
					request_.Content = new System.Net.Http.StringContent(string.Empty, System.Text.Encoding.UTF8, "application/json");
					request_.Method = new System.Net.Http.HttpMethod("POST");
					// Accept asks the server for JSON, the format ReadObjectResponseAsync is asked
					// to parse when the status is 200.
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var url_ = urlBuilder_.ToString();
					// UriKind.RelativeOrAbsolute accepts both a full URL and the bare path left by
					// a null BaseUrl; a relative URI is resolved by HttpClient against its
					// BaseAddress, and the send fails if none is set.
					request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// ResponseHeadersRead lets SendAsync complete as soon as headers arrive,
					// leaving the body unread on the connection, which is why the response must
					// stay alive until the body is read below. ConfigureAwait(false) resumes
					// without the caller's synchronization context.
					var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					// disposeResponse_ is true, so the finally below disposes the response on
					// every exit, after the awaited reads in the try have already consumed the
					// body.
					var disposeResponse_ = true;
					try
					{
						// Response headers are copied into a dictionary keyed by header name, with
						// each value list kept as is, so they can go to the reader and into any
						// ApiException.
						var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
						// Content headers such as Content-Type live on the content object, not on
						// the response. They are merged here, and the indexer assignment
						// overwrites rather than throws when a name already came from the response
						// headers.
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						// Only status 200 counts as success. 201, 204, or any 4xx or 5xx code
						// falls into the else branch and throws.
						var status_ = (int)response_.StatusCode;
						if (status_ == 200)
						{
							// The body is deserialized as a string. The result carries both the
							// parsed Object and the raw Text, and the Text is reused in the
							// exception when Object is null.
							var objectResponse_ = await ReadObjectResponseAsync<string>(response_, headers_, cancellationToken).ConfigureAwait(false);
							// A 200 whose parsed result is null is treated as an error, so a
							// caller receives either a non-null string or an exception, never
							// null.
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// For an unexpected status the body is read as raw text with no
							// deserialization, so an error payload in any format is kept verbatim;
							// a response with no Content gives null here.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							// The message embeds the numeric status, so a 404 reads "...was not
							// expected (404).", and the exception also carries the raw body and
							// the merged headers for the caller to inspect.
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// Runs whether the try returns or throws; by then the awaited reads have
						// finished with the body, so disposing here loses nothing.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				// disposeClient_ was set to false above, so this branch does not run and
				// _httpClient outlives the call.
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>Supprime le jeton du connecteur d'un cabinet</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<string> _DeleteConnectorBridatoTokenAsync(string token)
		{
			// Forwards with CancellationToken.None, just as the validate wrapper does.
			return _DeleteConnectorBridatoTokenAsync(token, System.Threading.CancellationToken.None);
		}

		/// <summary>Supprime le jeton du connecteur d'un cabinet</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<string> _DeleteConnectorBridatoTokenAsync(string token, System.Threading.CancellationToken cancellationToken)
		{
			// Same precondition as validate: a null token faults the returned task before any URL
			// is built.
			if (token == null)
				throw new System.ArgumentNullException("token");

			var urlBuilder_ = new System.Text.StringBuilder();
			// The route is the validate path without its last segment. This bare token path is
			// sent with DELETE.
			urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/connector/bridato/{token}");
			// The token is escaped here exactly as in validate, so a reserved character cannot
			// change the route.
			urlBuilder_.Replace("{token}", System.Uri.EscapeDataString(ConvertToString(token, System.Globalization.CultureInfo.InvariantCulture)));

			// Again the shared client is borrowed and left open by the outer finally.
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new System.Net.Http.HttpRequestMessage())
				{
					// Unlike the POST above, no Content is attached, so the request goes out with
					// no body and no Content-Type header.
					request_.Method = new System.Net.Http.HttpMethod("DELETE");
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var url_ = urlBuilder_.ToString();
					// The relative-or-absolute rule from validate applies unchanged.
					request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// Completes on headers; the body is read inside the try below, before the
					// finally disposes the response.
					var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try
					{
						// Headers are merged as in validate so the same dictionary is available to
						// the reader and to any error.
						var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						// Success still needs exactly 200 and a non-null string body, so a reply
						// of 204 with no body is reported as an ApiException with status 204.
						if (status_ == 200)
						{
							// Even a delete result is deserialized as a string; its raw Text is
							// kept for the null case below.
							var objectResponse_ = await ReadObjectResponseAsync<string>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// On failure the raw error body is captured as text, or null when the
							// response has no content.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							// The thrown ApiException holds status, body and headers, so callers
							// can branch on the status code.
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// The response is released on both the success and the error path.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				// As above, the borrowed client is not disposed.
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>Documents d'une entreprise</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DocAPI>> _GetConnectorBridatoTokenCompanySirenDocumentsAsync(string token, string siren)
		{
			// Forwards both path values with CancellationToken.None.
			return _GetConnectorBridatoTokenCompanySirenDocumentsAsync(token, siren, System.Threading.CancellationToken.None);
		}

		/// <summary>Documents d'une entreprise</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<System.Collections.Generic.ICollection<DocAPI>> _GetConnectorBridatoTokenCompanySirenDocumentsAsync(string token, string siren, System.Threading.CancellationToken cancellationToken)
		{
			// Both path values are required and checked in order, so when token and siren are both
			// null the exception names token.
			if (token == null)
				throw new System.ArgumentNullException("token");

			// The siren check follows; neither check inspects the value beyond null, so an empty
			// string passes and produces an empty path segment.
			if (siren == null)
				throw new System.ArgumentNullException("siren");

			var urlBuilder_ = new System.Text.StringBuilder();
			// Two placeholders sit in this template and are filled in the order they appear.
			urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/connector/bridato/{token}/company/{siren}/documents");
			// EscapeDataString also encodes '{' and '}', so a token containing the text {siren} is
			// inserted as %7Bsiren%7D and cannot be picked up by the next Replace.
			urlBuilder_.Replace("{token}", System.Uri.EscapeDataString(ConvertToString(token, System.Globalization.CultureInfo.InvariantCulture)));
			// siren is escaped the same way and fills its own segment between company and
			// documents.
			urlBuilder_.Replace("{siren}", System.Uri.EscapeDataString(ConvertToString(siren, System.Globalization.CultureInfo.InvariantCulture)));

			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new System.Net.Http.HttpRequestMessage())
				{
					// A plain GET with no body, so no Content-Type is sent.
					request_.Method = new System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// Same headers-first send as the other calls; cancellation applies to the send
					// and to the body reads below.
					var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try
					{
						var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						// Any code other than 200 goes to the error branch.
						if (status_ == 200)
						{
							// The body is deserialized into ICollection<DocAPI>. A non-null
							// collection with no items passes the null check below and is returned
							// to the caller as is.
							var objectResponse_ = await ReadObjectResponseAsync<System.Collections.Generic.ICollection<DocAPI>>(response_, headers_, cancellationToken).ConfigureAwait(false);
							// Only a null collection is an error here; emptiness is not.
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// The error body is kept as raw text for the exception.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// The response is disposed only after deserialization has finished with
						// the body.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				// The client again stays open.
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>Lien vers la fiche d'un salarié</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<string> _GetConnectorBridatoTokenCompanySirenEmployeeMatriculeUrlAsync(string token, string siren, string matricule)
		{
			// Forwards all three path values with CancellationToken.None.
			return _GetConnectorBridatoTokenCompanySirenEmployeeMatriculeUrlAsync(token, siren, matricule, System.Threading.CancellationToken.None);
		}

		/// <summary>Lien vers la fiche d'un salarié</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<string> _GetConnectorBridatoTokenCompanySirenEmployeeMatriculeUrlAsync(string token, string siren, string matricule, System.Threading.CancellationToken cancellationToken)
		{
			// Three path values are required, checked in the order token, siren, matricule; the
			// first null one names the exception.
			if (token == null)
				throw new System.ArgumentNullException("token");

			if (siren == null)
				throw new System.ArgumentNullException("siren");

			// matricule is the last check; like the others it tests only for null.
			if (matricule == null)
				throw new System.ArgumentNullException("matricule");

			var urlBuilder_ = new System.Text.StringBuilder();
			// Three placeholders in one template; each is replaced once by the lines below.
			urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/connector/bridato/{token}/company/{siren}/employee/{matricule}/url");
			// The token goes in first, escaped, so its braces cannot form a later placeholder.
			urlBuilder_.Replace("{token}", System.Uri.EscapeDataString(ConvertToString(token, System.Globalization.CultureInfo.InvariantCulture)));
			urlBuilder_.Replace("{siren}", System.Uri.EscapeDataString(ConvertToString(siren, System.Globalization.CultureInfo.InvariantCulture)));
			// matricule is escaped like the other segments, so a value such as "A 12" goes into
			// the path as A%2012.
			urlBuilder_.Replace("{matricule}", System.Uri.EscapeDataString(ConvertToString(matricule, System.Globalization.CultureInfo.InvariantCulture)));

			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new System.Net.Http.HttpRequestMessage())
				{
					// GET with no body; only the Accept header is set.
					request_.Method = new System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// Headers-first send again, so the body is read inside the try below.
					var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try
					{
						var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						// Exactly 200 is accepted; any other code throws with the raw body.
						if (status_ == 200)
						{
							// The link comes back as the deserialized string value rather than the
							// raw response text.
							var objectResponse_ = await ReadObjectResponseAsync<string>(response_, headers_, cancellationToken).ConfigureAwait(false);
							// A null link is rejected, so callers never get null back from this
							// method.
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// Non-200 bodies are read as text only.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// Disposal follows the same pattern as the other operations.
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

		/// <summary>Crée ou met à jour une entreprise</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<string> _PatchConnectorBridatoTokenCompanySirenAsync(string token, string siren, Model253 body)
		{
			// Forwards the path values and the body with CancellationToken.None.
			return _PatchConnectorBridatoTokenCompanySirenAsync(token, siren, body, System.Threading.CancellationToken.None);
		}

		/// <summary>Crée ou met à jour une entreprise</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<string> _PatchConnectorBridatoTokenCompanySirenAsync(string token, string siren, Model253 body, System.Threading.CancellationToken cancellationToken)
		{
			// token, siren and body are checked in that order, so with several null the first one
			// named is token.
			if (token == null)
				throw new System.ArgumentNullException("token");

			if (siren == null)
				throw new System.ArgumentNullException("siren");

			// The body is required too; a null body faults the task before anything is serialized.
			if (body == null)
				throw new System.ArgumentNullException("body");

			var urlBuilder_ = new System.Text.StringBuilder();
			// This path is the documents path without its last segment and is used with PATCH.
			urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/connector/bridato/{token}/company/{siren}");
			// token and siren are escaped and filled in template order, as in the documents
			// listing.
			urlBuilder_.Replace("{token}", System.Uri.EscapeDataString(ConvertToString(token, System.Globalization.CultureInfo.InvariantCulture)));
			urlBuilder_.Replace("{siren}", System.Uri.EscapeDataString(ConvertToString(siren, System.Globalization.CultureInfo.InvariantCulture)));

			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new System.Net.Http.HttpRequestMessage())
				{
					// body is serialized with Newtonsoft.Json using the settings held in
					// _settings. This happens before the send, so a serialization exception
					// surfaces before any request leaves.
					var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
					// StringContent defaults to text/plain; this replaces the whole Content-Type
					// with application/json, which also drops the charset parameter the default
					// value carried.
					content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
					// Once attached, the content is disposed along with the request by the using
					// block.
					request_.Content = content_;
					// The method is built from its name; the Accept header below asks for a JSON
					// reply.
					request_.Method = new System.Net.Http.HttpMethod("PATCH");
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// Headers-first send; the serialized body has already been set on the request
					// at this point.
					var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try
					{
						var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						// Only 200 is success for this update; any other code throws with the raw
						// body.
						if (status_ == 200)
						{
							// The reply is deserialized as a string and returned when non-null.
							var objectResponse_ = await ReadObjectResponseAsync<string>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// A rejected body surfaces here with the server's error text in the
							// ApiException.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// The response is released after the reply has been read.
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

		/// <summary>Crée ou met à jour un salarié d'une entreprise</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual System.Threading.Tasks.Task<string> _PatchConnectorBridatoTokenCompanySirenEmployeeMatriculeAsync(string token, string siren, string matricule, Model254 body)
		{
			// Forwards every path value and the body with CancellationToken.None.
			return _PatchConnectorBridatoTokenCompanySirenEmployeeMatriculeAsync(token, siren, matricule, body, System.Threading.CancellationToken.None);
		}

		/// <summary>Crée ou met à jour un salarié d'une entreprise</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<string> _PatchConnectorBridatoTokenCompanySirenEmployeeMatriculeAsync(string token, string siren, string matricule, Model254 body, System.Threading.CancellationToken cancellationToken)
		{
			// Four inputs are required, checked in the order token, siren, matricule, body.
			if (token == null)
				throw new System.ArgumentNullException("token");

			if (siren == null)
				throw new System.ArgumentNullException("siren");

			if (matricule == null)
				throw new System.ArgumentNullException("matricule");

			// The body is the last required input and is checked before the URL is built.
			if (body == null)
				throw new System.ArgumentNullException("body");

			var urlBuilder_ = new System.Text.StringBuilder();
			// This path is the employee link path without its trailing url segment, sent with
			// PATCH.
			urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/connector/bridato/{token}/company/{siren}/employee/{matricule}");
			urlBuilder_.Replace("{token}", System.Uri.EscapeDataString(ConvertToString(token, System.Globalization.CultureInfo.InvariantCulture)));
			urlBuilder_.Replace("{siren}", System.Uri.EscapeDataString(ConvertToString(siren, System.Globalization.CultureInfo.InvariantCulture)));
			// matricule is escaped as the third segment, after token and siren.
			urlBuilder_.Replace("{matricule}", System.Uri.EscapeDataString(ConvertToString(matricule, System.Globalization.CultureInfo.InvariantCulture)));

			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new System.Net.Http.HttpRequestMessage())
				{
					// The Model254 body is serialized with the same _settings as the company
					// update, before anything is sent.
					var content_ = new System.Net.Http.StringContent(Newtonsoft.Json.JsonConvert.SerializeObject(body, _settings.Value));
					// As in the company update, the Content-Type is replaced by application/json
					// with no charset parameter.
					content_.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("application/json");
					request_.Content = content_;
					// PATCH again; the request carries the serialized employee body.
					request_.Method = new System.Net.Http.HttpMethod("PATCH");
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// Same headers-first send and deferred body read as the other calls.
					var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try
					{
						var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						// Exactly 200 is success; any other code throws.
						if (status_ == 200)
						{
							// The reply is read as a string, with a null result rejected below.
							var objectResponse_ = await ReadObjectResponseAsync<string>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// Error bodies are captured raw for the ApiException.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// The response is disposed once reading is complete.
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

		/// <summary>Détail d'un CompanyAccount et ses subscribers</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<CompanyAccount_subscribersListModel> GetCompanyaccountOwneridSubscribersAsync(string authorization, string ownerId, int? skip, int? page, int? limit, System.Collections.Generic.IEnumerable<Anonymous121> select, string text, string term, System.Collections.Generic.IEnumerable<Anonymous122> searchFields, System.Collections.Generic.IEnumerable<Anonymous123> sort, System.Collections.Generic.IEnumerable<string> exclude, bool? count, System.Collections.Generic.IEnumerable<string> accountType, System.Collections.Generic.IEnumerable<System.DateTimeOffset> cguAccepted, System.Collections.Generic.IEnumerable<string> firstName, System.Collections.Generic.IEnumerable<string> lastName, System.Collections.Generic.IEnumerable<string> avatarUrl, System.Collections.Generic.IEnumerable<string> phone, System.Collections.Generic.IEnumerable<string> email, System.Collections.Generic.IEnumerable<bool> rights_accessAllDocuments, System.Collections.Generic.IEnumerable<bool> rights_deleteDocument, System.Collections.Generic.IEnumerable<bool> rights_deleteEmployee, System.Collections.Generic.IEnumerable<bool> rights_deleteOwnedDocument, System.Collections.Generic.IEnumerable<bool> rights_deleteOwnedEmployee, System.Collections.Generic.IEnumerable<bool> rights_editDocument, System.Collections.Generic.IEnumerable<bool> rights_editOwnedDocument, System.Collections.Generic.IEnumerable<bool> rights_goBeyondOperculum, System.Collections.Generic.IEnumerable<bool> rights_isPrivateRedactor, System.Collections.Generic.IEnumerable<bool> rights_isPublicRedactor, System.Collections.Generic.IEnumerable<bool> rights_signDocument, System.Collections.Generic.IEnumerable<bool> rights_unarchiveDocument, System.Collections.Generic.IEnumerable<bool> rights_unarchiveOwnedDocument, System.Collections.Generic.IEnumerable<bool> tempPassword, System.Collections.Generic.IEnumerable<string> clientAccount, System.Collections.Generic.IEnumerable<bool> active, System.Collections.Generic.IEnumerable<bool> admin, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> savedData_favClausesInEdition, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> savedData_favDocuments, System.Collections.Generic.IEnumerable<bool> savedData_hideReactour, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> savedData_lastDocumentsUsed, System.Collections.Generic.IEnumerable<bool> savedData_neverShowOpercule, System.Collections.Generic.IEnumerable<string> savedData_onboarding, System.Collections.Generic.IEnumerable<string> savedData_reactourHaveBeenShowScreens, System.Collections.Generic.IEnumerable<string> savedData_selectedCompany, System.Collections.Generic.IEnumerable<bool> savedData_showFootNoteInEdition, System.Collections.Generic.IEnumerable<bool> savedData_showLogoInEdition, System.Collections.Generic.IEnumerable<bool> savedData_typeformModalWasShown, System.Collections.Generic.IEnumerable<string> _id, System.Collections.Generic.IEnumerable<System.DateTimeOffset> createdAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> updatedAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> touchedAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> deletedAt, System.Collections.Generic.IEnumerable<string> createdBy, System.Collections.Generic.IEnumerable<string> updatedBy, System.Collections.Generic.IEnumerable<string> embed, bool? flatten, System.Threading.CancellationToken cancellationToken)
		{
			// Only ownerId is checked before the URL is built. authorization is checked later
			// inside the request block, so when both are null the exception names ownerId.
			if (ownerId == null)
				throw new System.ArgumentNullException("ownerId");

			var urlBuilder_ = new System.Text.StringBuilder();
			// The template ends in '?', so every query pair can be appended uniformly as
			// key=value& and the one stray trailing character is removed after the last parameter.
			urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/companyAccount/{ownerId}/subscribers?");
			// ownerId is escaped into its path segment before the query is appended, so later text
			// cannot form a placeholder.
			urlBuilder_.Replace("{ownerId}", System.Uri.EscapeDataString(ConvertToString(ownerId, System.Globalization.CultureInfo.InvariantCulture)));
			// Scalar filters are added only when non-null. Zero is still a value, so skip = 0
			// produces skip=0 in the query.
			if (skip != null)
			{
				// The key is escaped as well as the value; these literal keys contain no reserved
				// characters, so the key text is unchanged.
				urlBuilder_.Append(System.Uri.EscapeDataString("skip") + "=").Append(System.Uri.EscapeDataString(ConvertToString(skip, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			if (page != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("page") + "=").Append(System.Uri.EscapeDataString(ConvertToString(page, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			if (limit != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("limit") + "=").Append(System.Uri.EscapeDataString(ConvertToString(limit, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			// List filters repeat their key for each element: a select sequence of two items adds
			// select=...&select=...&. An empty sequence adds nothing and behaves like null.
			if (select != null)
			{
				foreach (var item_ in select) { urlBuilder_.Append(System.Uri.EscapeDataString("select") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// text is a single string. An empty string is not null, so it is still sent as text=
			// with no value.
			if (text != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("text") + "=").Append(System.Uri.EscapeDataString(ConvertToString(text, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			// term follows the same rule as text.
			if (term != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("term") + "=").Append(System.Uri.EscapeDataString(ConvertToString(term, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			// searchFields and sort are lists, each item becoming its own pair.
			if (searchFields != null)
			{
				foreach (var item_ in searchFields) { urlBuilder_.Append(System.Uri.EscapeDataString("searchFields") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (sort != null)
			{
				foreach (var item_ in sort) { urlBuilder_.Append(System.Uri.EscapeDataString("sort") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// exclude takes strings, each added as a separate exclude pair.
			if (exclude != null)
			{
				foreach (var item_ in exclude) { urlBuilder_.Append(System.Uri.EscapeDataString("exclude") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// count is a nullable flag; false is sent as a value and only null omits the key.
			if (count != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("count") + "=").Append(System.Uri.EscapeDataString(ConvertToString(count, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			// accountType and the remaining list filters follow the repeated-key rule.
			if (accountType != null)
			{
				foreach (var item_ in accountType) { urlBuilder_.Append(System.Uri.EscapeDataString("accountType") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// Date filters pass DateTimeOffset values to ConvertToString with the invariant
			// culture, the same culture argument used for every value in this file.
			if (cguAccepted != null)
			{
				foreach (var item_ in cguAccepted) { urlBuilder_.Append(System.Uri.EscapeDataString("cguAccepted") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// Name, avatar, phone and email filters accept several values, each sent as its own
			// pair.
			if (firstName != null)
			{
				foreach (var item_ in firstName) { urlBuilder_.Append(System.Uri.EscapeDataString("firstName") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (lastName != null)
			{
				foreach (var item_ in lastName) { urlBuilder_.Append(System.Uri.EscapeDataString("lastName") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (avatarUrl != null)
			{
				foreach (var item_ in avatarUrl) { urlBuilder_.Append(System.Uri.EscapeDataString("avatarUrl") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (phone != null)
			{
				foreach (var item_ in phone) { urlBuilder_.Append(System.Uri.EscapeDataString("phone") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (email != null)
			{
				foreach (var item_ in email) { urlBuilder_.Append(System.Uri.EscapeDataString("email") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// Parameters named with underscores map to dotted keys: rights_accessAllDocuments is
			// sent as rights.accessAllDocuments, and EscapeDataString leaves the dot as it is.
			if (rights_accessAllDocuments != null)
			{
				foreach (var item_ in rights_accessAllDocuments) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.accessAllDocuments") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// The rights flags below each take a sequence of booleans and repeat their dotted key
			// for each value.
			if (rights_deleteDocument != null)
			{
				foreach (var item_ in rights_deleteDocument) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.deleteDocument") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_deleteEmployee != null)
			{
				foreach (var item_ in rights_deleteEmployee) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.deleteEmployee") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_deleteOwnedDocument != null)
			{
				foreach (var item_ in rights_deleteOwnedDocument) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.deleteOwnedDocument") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_deleteOwnedEmployee != null)
			{
				foreach (var item_ in rights_deleteOwnedEmployee) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.deleteOwnedEmployee") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_editDocument != null)
			{
				foreach (var item_ in rights_editDocument) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.editDocument") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_editOwnedDocument != null)
			{
				foreach (var item_ in rights_editOwnedDocument) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.editOwnedDocument") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_goBeyondOperculum != null)
			{
				foreach (var item_ in rights_goBeyondOperculum) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.goBeyondOperculum") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_isPrivateRedactor != null)
			{
				foreach (var item_ in rights_isPrivateRedactor) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.isPrivateRedactor") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_isPublicRedactor != null)
			{
				foreach (var item_ in rights_isPublicRedactor) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.isPublicRedactor") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_signDocument != null)
			{
				foreach (var item_ in rights_signDocument) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.signDocument") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_unarchiveDocument != null)
			{
				foreach (var item_ in rights_unarchiveDocument) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.unarchiveDocument") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (rights_unarchiveOwnedDocument != null)
			{
				foreach (var item_ in rights_unarchiveOwnedDocument) { urlBuilder_.Append(System.Uri.EscapeDataString("rights.unarchiveOwnedDocument") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// tempPassword, active and admin are boolean lists with plain keys.
			if (tempPassword != null)
			{
				foreach (var item_ in tempPassword) { urlBuilder_.Append(System.Uri.EscapeDataString("tempPassword") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// clientAccount takes strings, one pair per value.
			if (clientAccount != null)
			{
				foreach (var item_ in clientAccount) { urlBuilder_.Append(System.Uri.EscapeDataString("clientAccount") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (active != null)
			{
				foreach (var item_ in active) { urlBuilder_.Append(System.Uri.EscapeDataString("active") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (admin != null)
			{
				foreach (var item_ in admin) { urlBuilder_.Append(System.Uri.EscapeDataString("admin") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// savedData_favClausesInEdition holds sequences of sequences: each inner sequence is
			// handed whole to ConvertToString as a single value, so the key repeats once per inner
			// sequence, not once per string.
			if (savedData_favClausesInEdition != null)
			{
				foreach (var item_ in savedData_favClausesInEdition) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.favClausesInEdition") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// favDocuments and lastDocumentsUsed follow the same nested rule, one pair per inner
			// sequence.
			if (savedData_favDocuments != null)
			{
				foreach (var item_ in savedData_favDocuments) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.favDocuments") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// The savedData flags map to savedData.-prefixed dotted keys.
			if (savedData_hideReactour != null)
			{
				foreach (var item_ in savedData_hideReactour) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.hideReactour") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (savedData_lastDocumentsUsed != null)
			{
				foreach (var item_ in savedData_lastDocumentsUsed) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.lastDocumentsUsed") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (savedData_neverShowOpercule != null)
			{
				foreach (var item_ in savedData_neverShowOpercule) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.neverShowOpercule") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// The savedData string filters follow the same dotted-key, repeated-value rule.
			if (savedData_onboarding != null)
			{
				foreach (var item_ in savedData_onboarding) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.onboarding") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (savedData_reactourHaveBeenShowScreens != null)
			{
				foreach (var item_ in savedData_reactourHaveBeenShowScreens) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.reactourHaveBeenShowScreens") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (savedData_selectedCompany != null)
			{
				foreach (var item_ in savedData_selectedCompany) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.selectedCompany") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (savedData_showFootNoteInEdition != null)
			{
				foreach (var item_ in savedData_showFootNoteInEdition) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.showFootNoteInEdition") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (savedData_showLogoInEdition != null)
			{
				foreach (var item_ in savedData_showLogoInEdition) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.showLogoInEdition") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (savedData_typeformModalWasShown != null)
			{
				foreach (var item_ in savedData_typeformModalWasShown) { urlBuilder_.Append(System.Uri.EscapeDataString("savedData.typeformModalWasShown") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// _id, the four timestamps, createdBy, updatedBy and embed are shared with the
			// documents listing below.
			if (_id != null)
			{
				foreach (var item_ in _id) { urlBuilder_.Append(System.Uri.EscapeDataString("_id") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// Each timestamp list adds one pair per date, in the order the sequence yields them.
			if (createdAt != null)
			{
				foreach (var item_ in createdAt) { urlBuilder_.Append(System.Uri.EscapeDataString("createdAt") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (updatedAt != null)
			{
				foreach (var item_ in updatedAt) { urlBuilder_.Append(System.Uri.EscapeDataString("updatedAt") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (touchedAt != null)
			{
				foreach (var item_ in touchedAt) { urlBuilder_.Append(System.Uri.EscapeDataString("touchedAt") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (deletedAt != null)
			{
				foreach (var item_ in deletedAt) { urlBuilder_.Append(System.Uri.EscapeDataString("deletedAt") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (createdBy != null)
			{
				foreach (var item_ in createdBy) { urlBuilder_.Append(System.Uri.EscapeDataString("createdBy") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (updatedBy != null)
			{
				foreach (var item_ in updatedBy) { urlBuilder_.Append(System.Uri.EscapeDataString("updatedBy") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// embed values are sent as repeated pairs like the filters.
			if (embed != null)
			{
				foreach (var item_ in embed) { urlBuilder_.Append(System.Uri.EscapeDataString("embed") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// flatten is a nullable flag added once; it is the last parameter, so its trailing '&'
			// is the one removed below.
			if (flatten != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("flatten") + "=").Append(System.Uri.EscapeDataString(ConvertToString(flatten, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			// Drops the last character: the final '&' when any parameter was added, or the '?'
			// itself when none was, so "…/subscribers?skip=0&" becomes "…/subscribers?skip=0" and
			// "…/subscribers?" becomes "…/subscribers".
			urlBuilder_.Length--;

			// The shared client is borrowed and, with disposeClient_ false, left open by the outer
			// finally.
			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new System.Net.Http.HttpRequestMessage())
				{
					// authorization is checked here, after the URL is complete and inside the
					// using and try, so a null value throws with the request disposed and no
					// network call made.
					if (authorization == null)
						throw new System.ArgumentNullException("authorization");
					// TryAddWithoutValidation stores the value as given, for example a scheme
					// followed by credentials, without parsing it against the header's format; its
					// bool result is not checked.
					request_.Headers.TryAddWithoutValidation("authorization", ConvertToString(authorization, System.Globalization.CultureInfo.InvariantCulture));
					// GET with no body; all filters travel in the query string built above.
					request_.Method = new System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var url_ = urlBuilder_.ToString();
					// The finished URL, including the query, becomes the request URI here.
					request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// Same headers-first send as the connector calls; the body is read below
					// before disposal.
					var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try
					{
						var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						// Only 200 is success; any other code throws with the raw body.
						if (status_ == 200)
						{
							// The body is deserialized into CompanyAccount_subscribersListModel; a
							// null result is rejected below.
							var objectResponse_ = await ReadObjectResponseAsync<CompanyAccount_subscribersListModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// Error bodies are read as raw text, or null when the response has no
							// content.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// The response is disposed on both the success and the error path.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				// The borrowed client is left open.
				if (disposeClient_)
					client_.Dispose();
			}
		}

		/// <summary>Documents d'un CompanyAccount</summary>
		/// <exception cref="ApiException">A server side error occurred.</exception>
		public virtual async System.Threading.Tasks.Task<CompanyAccount_documentsListModel> GetCompanyaccountOwneridDocumentsAsync(string authorization, string ownerId, int? skip, int? page, int? limit, System.Collections.Generic.IEnumerable<Anonymous124> select, string text, string term, System.Collections.Generic.IEnumerable<Anonymous125> searchFields, System.Collections.Generic.IEnumerable<Anonymous126> sort, System.Collections.Generic.IEnumerable<string> exclude, bool? count, System.Collections.Generic.IEnumerable<bool> atomEnabled, System.Collections.Generic.IEnumerable<bool> remTagsInitialized, System.Collections.Generic.IEnumerable<bool> peTagsInitialized, System.Collections.Generic.IEnumerable<string> lastConformityIdCC, System.Collections.Generic.IEnumerable<string> idCC, System.Collections.Generic.IEnumerable<string> parent, System.Collections.Generic.IEnumerable<string> documentType, System.Collections.Generic.IEnumerable<string> contractType, System.Collections.Generic.IEnumerable<Anonymous127> contractInformation_nature, System.Collections.Generic.IEnumerable<Anonymous128> contractInformation_motifCDD, System.Collections.Generic.IEnumerable<Anonymous129> contractInformation_professionnalCategory, System.Collections.Generic.IEnumerable<string> parentCompany, System.Collections.Generic.IEnumerable<string> parentEmployee, System.Collections.Generic.IEnumerable<string> parentTemplate, System.Collections.Generic.IEnumerable<string> clientAccount, System.Collections.Generic.IEnumerable<string> name, System.Collections.Generic.IEnumerable<string> pdf, System.Collections.Generic.IEnumerable<string> title, System.Collections.Generic.IEnumerable<Anonymous130> status, System.Collections.Generic.IEnumerable<string> fingerprint, System.Collections.Generic.IEnumerable<bool> firstOpening, System.Collections.Generic.IEnumerable<string> footNote, System.Collections.Generic.IEnumerable<bool> helloSign_completed, System.Collections.Generic.IEnumerable<bool> helloSign_hasBeenCanceled, System.Collections.Generic.IEnumerable<string> helloSign_requestId, System.Collections.Generic.IEnumerable<bool> docuSign_completed, System.Collections.Generic.IEnumerable<bool> docuSign_hasBeenCanceled, System.Collections.Generic.IEnumerable<string> docuSign_requestId, System.Collections.Generic.IEnumerable<bool> jeSignExpert_completed, System.Collections.Generic.IEnumerable<bool> jeSignExpert_hasBeenCanceled, System.Collections.Generic.IEnumerable<string> jeSignExpert_requestId, System.Collections.Generic.IEnumerable<string> styleCustomization, System.Collections.Generic.IEnumerable<string> additionalData_genderRule, System.Collections.Generic.IEnumerable<bool> additionalData_neverShowOpercule, System.Collections.Generic.IEnumerable<string> additionalData_keepOutdatedClauses, System.Collections.Generic.IEnumerable<string> additionalData_compressedDocumentHtml, System.Collections.Generic.IEnumerable<string> additionalData_stylesheet, System.Collections.Generic.IEnumerable<double> timeCounter, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> clauses, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> localClauses, System.Collections.Generic.IEnumerable<string> _id, System.Collections.Generic.IEnumerable<System.DateTimeOffset> createdAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> updatedAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> touchedAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> deletedAt, System.Collections.Generic.IEnumerable<string> createdBy, System.Collections.Generic.IEnumerable<string> updatedBy, System.Collections.Generic.IEnumerable<string> embed, bool? flatten, System.Threading.CancellationToken cancellationToken)
		{
			// Same order of checks as the subscribers listing: ownerId first, authorization later
			// inside the request block.
			if (ownerId == null)
				throw new System.ArgumentNullException("ownerId");

			var urlBuilder_ = new System.Text.StringBuilder();
			// The template again ends in '?' so that pairs can be appended as key=value& and
			// trimmed at the end.
			urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/companyAccount/{ownerId}/documents?");
			// ownerId is escaped into the path before any query text is added.
			urlBuilder_.Replace("{ownerId}", System.Uri.EscapeDataString(ConvertToString(ownerId, System.Globalization.CultureInfo.InvariantCulture)));
			// Paging values are sent when non-null, including zero.
			if (skip != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("skip") + "=").Append(System.Uri.EscapeDataString(ConvertToString(skip, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			if (page != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("page") + "=").Append(System.Uri.EscapeDataString(ConvertToString(page, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			if (limit != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("limit") + "=").Append(System.Uri.EscapeDataString(ConvertToString(limit, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			// select, searchFields and sort take their own element types here and repeat their key
			// for each element.
			if (select != null)
			{
				foreach (var item_ in select) { urlBuilder_.Append(System.Uri.EscapeDataString("select") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (text != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("text") + "=").Append(System.Uri.EscapeDataString(ConvertToString(text, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			if (term != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("term") + "=").Append(System.Uri.EscapeDataString(ConvertToString(term, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			if (searchFields != null)
			{
				foreach (var item_ in searchFields) { urlBuilder_.Append(System.Uri.EscapeDataString("searchFields") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (sort != null)
			{
				foreach (var item_ in sort) { urlBuilder_.Append(System.Uri.EscapeDataString("sort") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (exclude != null)
			{
				foreach (var item_ in exclude) { urlBuilder_.Append(System.Uri.EscapeDataString("exclude") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// count is sent when non-null, false included.
			if (count != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("count") + "=").Append(System.Uri.EscapeDataString(ConvertToString(count, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			// atomEnabled and the other boolean filters accept several values, each sent as its
			// own pair under the same key.
			if (atomEnabled != null)
			{
				foreach (var item_ in atomEnabled) { urlBuilder_.Append(System.Uri.EscapeDataString("atomEnabled") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (remTagsInitialized != null)
			{
				foreach (var item_ in remTagsInitialized) { urlBuilder_.Append(System.Uri.EscapeDataString("remTagsInitialized") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (peTagsInitialized != null)
			{
				foreach (var item_ in peTagsInitialized) { urlBuilder_.Append(System.Uri.EscapeDataString("peTagsInitialized") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// Convention and parent identifiers are string lists, one pair per value.
			if (lastConformityIdCC != null)
			{
				foreach (var item_ in lastConformityIdCC) { urlBuilder_.Append(System.Uri.EscapeDataString("lastConformityIdCC") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (idCC != null)
			{
				foreach (var item_ in idCC) { urlBuilder_.Append(System.Uri.EscapeDataString("idCC") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (parent != null)
			{
				foreach (var item_ in parent) { urlBuilder_.Append(System.Uri.EscapeDataString("parent") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (documentType != null)
			{
				foreach (var item_ in documentType) { urlBuilder_.Append(System.Uri.EscapeDataString("documentType") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (contractType != null)
			{
				foreach (var item_ in contractType) { urlBuilder_.Append(System.Uri.EscapeDataString("contractType") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// contractInformation_* parameters map to dotted keys such as
			// contractInformation.nature, with one pair per element.
			if (contractInformation_nature != null)
			{
				foreach (var item_ in contractInformation_nature) { urlBuilder_.Append(System.Uri.EscapeDataString("contractInformation.nature") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (contractInformation_motifCDD != null)
			{
				foreach (var item_ in contractInformation_motifCDD) { urlBuilder_.Append(System.Uri.EscapeDataString("contractInformation.motifCDD") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (contractInformation_professionnalCategory != null)
			{
				foreach (var item_ in contractInformation_professionnalCategory) { urlBuilder_.Append(System.Uri.EscapeDataString("contractInformation.professionnalCategory") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// Parent references and clientAccount filter by string values, each sent as its own
			// pair.
			if (parentCompany != null)
			{
				foreach (var item_ in parentCompany) { urlBuilder_.Append(System.Uri.EscapeDataString("parentCompany") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (parentEmployee != null)
			{
				foreach (var item_ in parentEmployee) { urlBuilder_.Append(System.Uri.EscapeDataString("parentEmployee") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (parentTemplate != null)
			{
				foreach (var item_ in parentTemplate) { urlBuilder_.Append(System.Uri.EscapeDataString("parentTemplate") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (clientAccount != null)
			{
				foreach (var item_ in clientAccount) { urlBuilder_.Append(System.Uri.EscapeDataString("clientAccount") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// name, pdf and title are string lists with plain keys.
			if (name != null)
			{
				foreach (var item_ in name) { urlBuilder_.Append(System.Uri.EscapeDataString("name") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (pdf != null)
			{
				foreach (var item_ in pdf) { urlBuilder_.Append(System.Uri.EscapeDataString("pdf") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (title != null)
			{
				foreach (var item_ in title) { urlBuilder_.Append(System.Uri.EscapeDataString("title") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// status takes its own element type and repeats the key for each value.
			if (status != null)
			{
				foreach (var item_ in status) { urlBuilder_.Append(System.Uri.EscapeDataString("status") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (fingerprint != null)
			{
				foreach (var item_ in fingerprint) { urlBuilder_.Append(System.Uri.EscapeDataString("fingerprint") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (firstOpening != null)
			{
				foreach (var item_ in firstOpening) { urlBuilder_.Append(System.Uri.EscapeDataString("firstOpening") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (footNote != null)
			{
				foreach (var item_ in footNote) { urlBuilder_.Append(System.Uri.EscapeDataString("footNote") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// The signature groups map to dotted keys such as helloSign.completed, with each value
			// sent as its own pair.
			if (helloSign_completed != null)
			{
				foreach (var item_ in helloSign_completed) { urlBuilder_.Append(System.Uri.EscapeDataString("helloSign.completed") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (helloSign_hasBeenCanceled != null)
			{
				foreach (var item_ in helloSign_hasBeenCanceled) { urlBuilder_.Append(System.Uri.EscapeDataString("helloSign.hasBeenCanceled") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (helloSign_requestId != null)
			{
				foreach (var item_ in helloSign_requestId) { urlBuilder_.Append(System.Uri.EscapeDataString("helloSign.requestId") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// docuSign keys follow the helloSign pattern.
			if (docuSign_completed != null)
			{
				foreach (var item_ in docuSign_completed) { urlBuilder_.Append(System.Uri.EscapeDataString("docuSign.completed") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (docuSign_hasBeenCanceled != null)
			{
				foreach (var item_ in docuSign_hasBeenCanceled) { urlBuilder_.Append(System.Uri.EscapeDataString("docuSign.hasBeenCanceled") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (docuSign_requestId != null)
			{
				foreach (var item_ in docuSign_requestId) { urlBuilder_.Append(System.Uri.EscapeDataString("docuSign.requestId") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// jeSignExpert keys follow the same pattern.
			if (jeSignExpert_completed != null)
			{
				foreach (var item_ in jeSignExpert_completed) { urlBuilder_.Append(System.Uri.EscapeDataString("jeSignExpert.completed") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (jeSignExpert_hasBeenCanceled != null)
			{
				foreach (var item_ in jeSignExpert_hasBeenCanceled) { urlBuilder_.Append(System.Uri.EscapeDataString("jeSignExpert.hasBeenCanceled") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (jeSignExpert_requestId != null)
			{
				foreach (var item_ in jeSignExpert_requestId) { urlBuilder_.Append(System.Uri.EscapeDataString("jeSignExpert.requestId") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (styleCustomization != null)
			{
				foreach (var item_ in styleCustomization) { urlBuilder_.Append(System.Uri.EscapeDataString("styleCustomization") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// additionalData_* parameters become additionalData.-prefixed dotted keys.
			if (additionalData_genderRule != null)
			{
				foreach (var item_ in additionalData_genderRule) { urlBuilder_.Append(System.Uri.EscapeDataString("additionalData.genderRule") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (additionalData_neverShowOpercule != null)
			{
				foreach (var item_ in additionalData_neverShowOpercule) { urlBuilder_.Append(System.Uri.EscapeDataString("additionalData.neverShowOpercule") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (additionalData_keepOutdatedClauses != null)
			{
				foreach (var item_ in additionalData_keepOutdatedClauses) { urlBuilder_.Append(System.Uri.EscapeDataString("additionalData.keepOutdatedClauses") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (additionalData_compressedDocumentHtml != null)
			{
				foreach (var item_ in additionalData_compressedDocumentHtml) { urlBuilder_.Append(System.Uri.EscapeDataString("additionalData.compressedDocumentHtml") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (additionalData_stylesheet != null)
			{
				foreach (var item_ in additionalData_stylesheet) { urlBuilder_.Append(System.Uri.EscapeDataString("additionalData.stylesheet") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// timeCounter values are doubles handed to ConvertToString with the invariant culture,
			// as every other value is.
			if (timeCounter != null)
			{
				foreach (var item_ in timeCounter) { urlBuilder_.Append(System.Uri.EscapeDataString("timeCounter") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// clauses and localClauses hold nested sequences: each inner sequence becomes one
			// pair, not one pair per string.
			if (clauses != null)
			{
				foreach (var item_ in clauses) { urlBuilder_.Append(System.Uri.EscapeDataString("clauses") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (localClauses != null)
			{
				foreach (var item_ in localClauses) { urlBuilder_.Append(System.Uri.EscapeDataString("localClauses") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// The shared identifier, timestamp, author and embed filters behave exactly as in the
			// subscribers listing.
			if (_id != null)
			{
				foreach (var item_ in _id) { urlBuilder_.Append(System.Uri.EscapeDataString("_id") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (createdAt != null)
			{
				foreach (var item_ in createdAt) { urlBuilder_.Append(System.Uri.EscapeDataString("createdAt") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (updatedAt != null)
			{
				foreach (var item_ in updatedAt) { urlBuilder_.Append(System.Uri.EscapeDataString("updatedAt") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (touchedAt != null)
			{
				foreach (var item_ in touchedAt) { urlBuilder_.Append(System.Uri.EscapeDataString("touchedAt") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (deletedAt != null)
			{
				foreach (var item_ in deletedAt) { urlBuilder_.Append(System.Uri.EscapeDataString("deletedAt") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (createdBy != null)
			{
				foreach (var item_ in createdBy) { urlBuilder_.Append(System.Uri.EscapeDataString("createdBy") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (updatedBy != null)
			{
				foreach (var item_ in updatedBy) { urlBuilder_.Append(System.Uri.EscapeDataString("updatedBy") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			if (embed != null)
			{
				foreach (var item_ in embed) { urlBuilder_.Append(System.Uri.EscapeDataString("embed") + "=").Append(System.Uri.EscapeDataString(ConvertToString(item_, System.Globalization.CultureInfo.InvariantCulture))).Append("&"); }
			}
			// flatten is appended last, so its '&' is the character removed next.
			if (flatten != null)
			{
				urlBuilder_.Append(System.Uri.EscapeDataString("flatten") + "=").Append(System.Uri.EscapeDataString(ConvertToString(flatten, System.Globalization.CultureInfo.InvariantCulture))).Append("&");
			}
			// Removes the trailing '&', or the '?' when no parameter was added, so no dangling
			// separator reaches the server.
			urlBuilder_.Length--;

			var client_ = _httpClient;
			var disposeClient_ = false;
			try
			{
				using (var request_ = new System.Net.Http.HttpRequestMessage())
				{
					// authorization is checked inside the request block, so a null value throws
					// only after the URL is built, with no request sent.
					if (authorization == null)
						throw new System.ArgumentNullException("authorization");
					// The header value is stored without format validation, exactly as in the
					// subscribers listing.
					request_.Headers.TryAddWithoutValidation("authorization", ConvertToString(authorization, System.Globalization.CultureInfo.InvariantCulture));
					request_.Method = new System.Net.Http.HttpMethod("GET");
					request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

					var url_ = urlBuilder_.ToString();
					request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

					// Headers-first send; body reading and disposal follow the shared pattern.
					var response_ = await client_.SendAsync(request_, System.Net.Http.HttpCompletionOption.ResponseHeadersRead, cancellationToken).ConfigureAwait(false);
					var disposeResponse_ = true;
					try
					{
						var headers_ = System.Linq.Enumerable.ToDictionary(response_.Headers, h_ => h_.Key, h_ => h_.Value);
						if (response_.Content != null && response_.Content.Headers != null)
						{
							foreach (var item_ in response_.Content.Headers)
								headers_[item_.Key] = item_.Value;
						}

						var status_ = (int)response_.StatusCode;
						// Exactly 200 is success; any other code throws with the raw body.
						if (status_ == 200)
						{
							// The body is deserialized into CompanyAccount_documentsListModel and
							// returned if non-null.
							var objectResponse_ = await ReadObjectResponseAsync<CompanyAccount_documentsListModel>(response_, headers_, cancellationToken).ConfigureAwait(false);
							if (objectResponse_.Object == null)
							{
								throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
							}
							return objectResponse_.Object;
						}
						else
						{
							// Error bodies are kept as raw text in the ApiException.
							var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
							throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
						}
					}
					finally
					{
						// The response is disposed after reading, on every exit path.
						if (disposeResponse_)
							response_.Dispose();
					}
				}
			}
			finally
			{
				// The shared client stays open for later calls.
				if (disposeClient_)
					client_.Dispose();
			}
		}
	}
}
