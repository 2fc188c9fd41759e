/*
 * Plain data classes posted to and read from the server with Json.NET. Each call pairs an In
 * class, serialized as the request body, with an Out class read from the reply. The Out classes
 * carry StatusCode as text, as the server sends it, while CommonDataOut carries it as an int, so
 * one JSON reply can fill both. Programme code compares the text form with "1" and the int form
 * with 1.
 */
using System.Collections.Generic;

namespace PeldeTro.Class
{
    // Requests and replies of the examination server. The JSON names are the member names.

    /// <summary>
    /// Reply of GetAPI.GetCommonAPICall: the status as a number and the whole reply text in Data,
    /// which the caller deserializes into the typed reply.
    /// </summary>
    public class CommonDataOut
    {
        /// <summary>
        /// Json.NET converts the reply's text status into this int, so "0" becomes 0 and "1"
        /// becomes 1. On an HTTP error GetCommonAPICall puts the HTTP number here, for example 401,
        /// and on a failed request it puts -1.
        /// </summary>
        public int StatusCode { get; set; }
        public string StatusMessage { get; set; }
        /// <summary>
        /// Holds the raw reply text only after a successful HTTP status, and stays null otherwise.
        /// Callers deserialize it again into the typed Out class.
        /// </summary>
        public string Data { get; set; }
    }

    public class LoginIn
    {
        public string UserName { get; set; }
        public string Password { get; set; }
    }

    public class LoginOut
    {
        /// <summary>
        /// Program.Login treats "1" as a good login. A refusal comes back as "0" with its reason in
        /// StatusMessage.
        /// </summary>
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
        public string UserId { get; set; }
        /// <summary>
        /// Copied into Common.AuthKey on success, which sends it back as the AuthenticationKey
        /// header on each later request.
        /// </summary>
        public string AuthKey { get; set; }
    }

    public class DropDownIn
    {
        public string OrgId { get; set; }
        public string UserId { get; set; }
        public bool IsObsolete { get; set; }
    }

    public class DropDownOut
    {
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
        /// <summary>
        /// Each list holds Id and Title pairs; the Title is the text shown.
        /// </summary>
        public List<StoreLocationList> StoreLocationList { get; set; }
        public List<MainTypeList> MainTypeList { get; set; }
    }

    public class StoreLocationList
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }

    public class MainTypeList
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }

    public class RoundIn
    {
        public string OrgId { get; set; }
        /// <summary>
        /// These ids are sent as text, although the lists that supply them carry int Ids.
        /// </summary>
        public string StoreLocationId { get; set; }
        public string MainTypeId { get; set; }
        public bool IsObsolete { get; set; }
    }

    public class RoundOut
    {
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
        public List<RoundList> RoundList { get; set; }
    }

    public class RoundList
    {
        public int Id { get; set; }
        public string Title { get; set; }
    }

    public class EmployeeDetailsIn
    {
        public string OrgId { get; set; }
        public string StoreLocationId { get; set; }
        public string MainTypeId { get; set; }
        public string SetupId { get; set; }
        public string EmployeeCode { get; set; }
    }

    public class EmployeeDetailsOut
    {
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
        public EmployeeBiometricDetails EmployeeBiometricDetails { get; set; }
    }

    public class EmployeeBiometricDetails
    {
        public int Id { get; set; }
        public int OrgId { get; set; }
        public string EmployeeCode { get; set; }
        public string EmployeeName { get; set; }
        /// <summary>Text in the form "MM/dd/yyyy HH:mm:ss".</summary>
        public string ExaminationDate { get; set; }
        public int ExaminationId { get; set; }
        public int SourceTypeId { get; set; }
        public int SourceId { get; set; }
        public bool IsSignature { get; set; }
        public bool IsThumbImpression { get; set; }
    }

    public class CaptureIn
    {
        public string OrgId { get; set; }
        public string Id { get; set; }
        public string SourceId { get; set; }
        public string SourceTypeId { get; set; }
        public string ExaminationId { get; set; }
        public bool IsEmpSignature { get; set; }
        public string EmpSignature { get; set; }
        public bool IsEmpThumbImpression { get; set; }
        public string EmpThumbImpression { get; set; }
    }

    public class CaptureOut
    {
        public string StatusCode { get; set; }
        public string StatusMessage { get; set; }
    }
}
