/*
 * Exposes the Peppol service to COM callers as a blocking facade. Open builds the service from the
 * caller's settings and must run first. Every other call checks that Open has run, then runs the
 * matching async service method on the thread pool and waits for it. It then copies the result
 * into a COM-visible result object. Any exception is written to a file log and rethrown.
 */
using System;
using System.Net;
using System.Threading.Tasks;
using System.Runtime.InteropServices;
using PelvaNix.Models;
using SolrelioNetCore.Logging;

namespace PelvaNix.Com {
  [Guid("B1BF9BD9-E960-4238-AC83-4BEA21ADA90C")]
  [ProgId("PelvaNix.Com.PeppolClient")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComVisible(true)]
  public class PeppolClient : IPeppolClient {

    /// <summary>
    /// Null until Open succeeds. CheckOpen relies on this null to reject calls on an unopened
    /// client.
    /// </summary>
    private PeppolService _service;
    private readonly ILogger _logger;

    /// <summary>
    /// Only the file logger is made here, so a new client starts closed.
    /// </summary>
    public PeppolClient() {
      _logger = new FileLogger<PeppolClient>();
    }

    public void Open(IPeppolSettings settings) {
      try {
        // Sets the process-wide protocol list to exactly TLS 1.2 and 1.3, which affects every
        // other connection in the process too.
        SetSecurityProtocolType(SecurityProtocolType.Tls12 | SecurityProtocolType.Tls13);
        var apiSettings = new ApiSettings {
          AuthBaseUri = settings.AuthBaseUri,
          FlowBaseUri = settings.FlowBaseUri,
          TimeoutSeconds = settings.TimeoutSeconds,
          AuthAccessKey = settings.AuthAccessKey,
          ApplicationId = settings.ApplicationId,
          SupplierId = new Guid(settings.SupplierId)
        };
        // Assigned last, so a failed Guid parse of SupplierId leaves _service as it was. A second
        // Open replaces the service.
        _service = new PeppolService(apiSettings);
      } catch (Exception ex) {
        _logger.LogError(ex, null);
        throw;
      }
    }

    public PeppolCustomerResult CheckCustomer(string customerReference, PeppolDocType documentType) {
      try {
        CheckOpen();
        ActionResult<CustomerInfo> result = null;
        // The awaits continue on the thread pool rather than on the caller's context while Wait
        // blocks. A service exception arrives wrapped in an AggregateException.
        Task.Run(async () => {
          result = await _service.ReachabilityCheckAsync(customerReference, documentType);
        }).Wait();
        return CreatePeppolCustomerResult(result);
      } catch (Exception ex) {
        _logger.LogError(ex, null);
        throw;
      }
    }

    public PeppolResult SendDocument(PeppolDocType documentType, string filePath) {
      try {
        CheckOpen();
        ActionResult result = null;
        Task.Run(async () => {
          result = await _service.SendDocumentAsync(documentType, filePath);
        }).Wait();
        // false makes a 404 mean the recipient was not found (CliNotFound).
        return CreatePeppolResult(result, false);
      } catch (Exception ex) {
        _logger.LogError(ex, null);
        throw;
      }
    }

    public PeppolResult GetDocument(PeppolDocType documentType, string documentId) {
      try {
        CheckOpen();
        Guid id;
        // Non-Guid text gets a failed result marked Invalid instead of an exception, with the text
        // echoed back in Id.
        if (!Guid.TryParse(documentId, out id)) {
          return new PeppolResult {
            Success = false,
            ErrorText = $"Invalid documentId: '{documentId}' is not a valid Guid",
            DocStatus = PeppolDocStatus.Invalid,
            Id = documentId
          };
        } 
        ActionResult result = null;
        Task.Run(async () => {
          result = await _service.GetDocumentAsync(documentType, id);
        }).Wait();
        return CreatePeppolResult(result, true);
      } catch (Exception ex) {
        _logger.LogError(ex, null);
        throw;
      }
    }

    public PeppolSupplierResult GetSupplier(string supplierId) {
      try {
        CheckOpen();
        ActionResult<SupplierInfo> result = null;
        Task.Run(async () => {
          // Unlike GetDocument, non-Guid text throws here inside the task, so it is logged and
          // rethrown as an AggregateException.
          result = await _service.GetSupplierAsync(new Guid(supplierId));
        }).Wait();
        return CreatePeppolSupplierResult(result);
      } catch (Exception ex) {
        _logger.LogError(ex, null);
        throw;
      }
    }

    #region Helpers

    /// <summary>
    /// A 404 overrides the service status. With readDoc true it means DocNotFound (8), otherwise
    /// CliNotFound (7). Any other status casts result.DocStatus by number, so its values must
    /// follow PeppolDocStatus order.
    /// </summary>
    private PeppolResult CreatePeppolResult(ActionResult result, bool readDoc) {
      return new PeppolResult() {
        Success = result.Success,
        ErrorText = result.ErrorText,
        Id = result.Id?.ToString(),
        DocStatus = result.StatusCode == HttpStatusCode.NotFound ? (readDoc ? PeppolDocStatus.DocNotFound : PeppolDocStatus.CliNotFound) : (PeppolDocStatus)result.DocStatus
      };
    }

    private PeppolSupplierResult CreatePeppolSupplierResult(ActionResult<SupplierInfo> result) {
      // When Content is null, SupplierId becomes an empty string, the text fields null and
      // IsPeppolReceiver false. Status is the status code's name, such as OK.
      return new PeppolSupplierResult {
        Success = result.Success,
        ErrorText = result.ErrorText,
        RequestId = result.RequestId,
        Status = $"{result.StatusCode}",
        SupplierId = $"{result.Content?.Id}",
        VatNumber = result.Content?.VatNumber,
        EnterpriseNumber = result.Content?.EnterpriseNumber,
        Names = result.Content != null ? string.Join("; ", result.Content.Names) : null,
        IsPeppolReceiver = result.Content?.IsPeppolReceiver ?? false
      };
    }

    /// <summary>
    /// A null Content gives an empty CustomerId and a null CustomerReference.
    /// </summary>
    private PeppolCustomerResult CreatePeppolCustomerResult(ActionResult<CustomerInfo> result) {
      return new PeppolCustomerResult {
        Success = result.Success,
        ErrorText = result.ErrorText,
        RequestId = result.RequestId,
        Status = $"{result.StatusCode}",
        CustomerId = $"{result.Content?.Id}",
        CustomerReference = result.Content?.CustomerReference
      };
    }

    /// <summary>
    /// Guards every service call until Open has completed once.
    /// </summary>
    private void CheckOpen() {
      if (_service == null) throw new ApplicationException("Operation not allowed on Closed PeppolClient");
    }

    private void SetSecurityProtocolType(SecurityProtocolType spt) {
      // Assigns only when the value differs.
      if (ServicePointManager.SecurityProtocol != spt) ServicePointManager.SecurityProtocol = spt;
    }

    #endregion
  }
}
