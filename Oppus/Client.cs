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

	[System.CodeDom.Compiler.GeneratedCode("NSwag", "13.18.2.0 (NJsonSchema v10.8.0.0 (Newtonsoft.Json v11.0.0.0))")]
	internal partial class Client
	{
        public virtual async System.Threading.Tasks.Task<string> GetCompanyaccountCreateaccountOwneridAsync(string ownerId, System.Threading.CancellationToken cancellationToken)
        {
            if (ownerId == null)
                throw new System.ArgumentNullException("ownerId");

            var urlBuilder_ = new System.Text.StringBuilder();
            urlBuilder_.Append(BaseUrl != null ? BaseUrl.TrimEnd('/') : "").Append("/companyAccount/createAccount/{ownerId}");
            urlBuilder_.Replace("{ownerId}", System.Uri.EscapeDataString(ConvertToString(ownerId, System.Globalization.CultureInfo.InvariantCulture)));

            var client_ = _httpClient;
            var disposeClient_ = false;
            try
            {
                using (var request_ = new System.Net.Http.HttpRequestMessage())
                {
                    request_.Method = new System.Net.Http.HttpMethod("GET");
                    request_.Headers.Accept.Add(System.Net.Http.Headers.MediaTypeWithQualityHeaderValue.Parse("application/json"));

                    var url_ = urlBuilder_.ToString();
                    request_.RequestUri = new System.Uri(url_, System.UriKind.RelativeOrAbsolute);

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
                        if (!response_.IsSuccessStatusCode)
                        {
                            var responseData_ = response_.Content == null ? null : await response_.Content.ReadAsStringAsync().ConfigureAwait(false);
                            throw new ApiException("The HTTP status code of the response was not expected (" + status_ + ").", status_, responseData_, headers_, null);
                        }
                        var objectResponse_ = await ReadObjectResponseAsync<string>(response_, headers_, cancellationToken).ConfigureAwait(false);
                        if (objectResponse_.Object == null)
                        {
                            throw new ApiException("Response was null which was not expected.", status_, objectResponse_.Text, headers_, null);
                        }
                        return objectResponse_.Object;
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

        /// <summary>Détail d'un CompanyAccount et ses subscribers</summary>
        /// <exception cref="ApiException">A server side error occurred.</exception>
        public virtual System.Threading.Tasks.Task<CompanyAccount_subscribersListModel> GetCompanyaccountOwneridSubscribersAsync(string authorization, string ownerId, int? skip, int? page, int? limit, System.Collections.Generic.IEnumerable<Anonymous121> select, string text, string term, System.Collections.Generic.IEnumerable<Anonymous122> searchFields, System.Collections.Generic.IEnumerable<Anonymous123> sort, System.Collections.Generic.IEnumerable<string> exclude, bool? count, System.Collections.Generic.IEnumerable<string> accountType, System.Collections.Generic.IEnumerable<System.DateTimeOffset> cguAccepted, System.Collections.Generic.IEnumerable<string> firstName, System.Collections.Generic.IEnumerable<string> lastName, System.Collections.Generic.IEnumerable<string> avatarUrl, System.Collections.Generic.IEnumerable<string> phone, System.Collections.Generic.IEnumerable<string> email, System.Collections.Generic.IEnumerable<bool> rights_accessAllDocuments, System.Collections.Generic.IEnumerable<bool> rights_deleteDocument, System.Collections.Generic.IEnumerable<bool> rights_deleteEmployee, System.Collections.Generic.IEnumerable<bool> rights_deleteOwnedDocument, System.Collections.Generic.IEnumerable<bool> rights_deleteOwnedEmployee, System.Collections.Generic.IEnumerable<bool> rights_editDocument, System.Collections.Generic.IEnumerable<bool> rights_editOwnedDocument, System.Collections.Generic.IEnumerable<bool> rights_goBeyondOperculum, System.Collections.Generic.IEnumerable<bool> rights_isPrivateRedactor, System.Collections.Generic.IEnumerable<bool> rights_isPublicRedactor, System.Collections.Generic.IEnumerable<bool> rights_signDocument, System.Collections.Generic.IEnumerable<bool> rights_unarchiveDocument, System.Collections.Generic.IEnumerable<bool> rights_unarchiveOwnedDocument, System.Collections.Generic.IEnumerable<bool> tempPassword, System.Collections.Generic.IEnumerable<string> clientAccount, System.Collections.Generic.IEnumerable<bool> active, System.Collections.Generic.IEnumerable<bool> admin, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> savedData_favClausesInEdition, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> savedData_favDocuments, System.Collections.Generic.IEnumerable<bool> savedData_hideReactour, System.Collections.Generic.IEnumerable<System.Collections.Generic.IEnumerable<string>> savedData_lastDocumentsUsed, System.Collections.Generic.IEnumerable<bool> savedData_neverShowOpercule, System.Collections.Generic.IEnumerable<string> savedData_onboarding, System.Collections.Generic.IEnumerable<string> savedData_reactourHaveBeenShowScreens, System.Collections.Generic.IEnumerable<string> savedData_selectedCompany, System.Collections.Generic.IEnumerable<bool> savedData_showFootNoteInEdition, System.Collections.Generic.IEnumerable<bool> savedData_showLogoInEdition, System.Collections.Generic.IEnumerable<bool> savedData_typeformModalWasShown, System.Collections.Generic.IEnumerable<string> _id, System.Collections.Generic.IEnumerable<System.DateTimeOffset> createdAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> updatedAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> touchedAt, System.Collections.Generic.IEnumerable<System.DateTimeOffset> deletedAt, System.Collections.Generic.IEnumerable<string> createdBy, System.Collections.Generic.IEnumerable<string> updatedBy, System.Collections.Generic.IEnumerable<string> embed, bool? flatten)
        {
            return GetCompanyaccountOwneridSubscribersAsync(authorization, ownerId, skip, page, limit, select, text, term, searchFields, sort, exclude, count, accountType, cguAccepted, firstName, lastName, avatarUrl, phone, email, rights_accessAllDocuments, rights_deleteDocument, rights_deleteEmployee, rights_deleteOwnedDocument, rights_deleteOwnedEmployee, rights_editDocument, rights_editOwnedDocument, rights_goBeyondOperculum, rights_isPrivateRedactor, rights_isPublicRedactor, rights_signDocument, rights_unarchiveDocument, rights_unarchiveOwnedDocument, tempPassword, clientAccount, active, admin, savedData_favClausesInEdition, savedData_favDocuments, savedData_hideReactour, savedData_lastDocumentsUsed, savedData_neverShowOpercule, savedData_onboarding, savedData_reactourHaveBeenShowScreens, savedData_selectedCompany, savedData_showFootNoteInEdition, savedData_showLogoInEdition, savedData_typeformModalWasShown, _id, createdAt, updatedAt, touchedAt, deletedAt, createdBy, updatedBy, embed, flatten, System.Threading.CancellationToken.None);
        }
    }

}
