using System.Diagnostics;
using System.Web.Services;
using System.ComponentModel;
using System.Web.Services.Protocols;
using System;
using System.Xml.Serialization;

    #pragma warning disable 1591

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Web.Services.WebServiceBindingAttribute(Name="CML_WS_QuotationSoftwareSOAPBinding", Namespace="urn:CML_WS_QuotationSoftware")]
        public partial class CML_WS_QuotationSoftware : System.Web.Services.Protocols.SoapHttpClientProtocol {
            
            private System.Threading.SendOrPostCallback StockAvailabiltyOperationCompleted;

            /// <remarks/>
            public event StockAvailabiltyCompletedEventHandler StockAvailabiltyCompleted;

            /// <remarks/>
            public CML_WS_QuotationSoftware() {
                this.Url = global::WebServices.SAP_STOCK.Settings.Default.CML_WS_QuotationSoftware_Url;
            }

            /// <remarks/>
            [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:CML_WS_QuotationSoftware/StockAvailabilty", RequestNamespace="urn:CML_WS_QuotationSoftware", ResponseNamespace="urn:CML_WS_QuotationSoftware", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
            [return: System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public tStockAvailabilityResponse StockAvailabilty([System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)] tStockAvailabilityQuery StockAvailabilityEntry) {
                object[] results = this.Invoke("StockAvailabilty", new object[] {
                            StockAvailabilityEntry});
                return ((tStockAvailabilityResponse)(results[0]));
            }
            
            /// <remarks/>
            public System.IAsyncResult BeginStockAvailabilty(tStockAvailabilityQuery StockAvailabilityEntry, System.AsyncCallback callback, object asyncState) {
                return this.BeginInvoke("StockAvailabilty", new object[] {
                            StockAvailabilityEntry}, callback, asyncState);
            }
            
            /// <remarks/>
            public tStockAvailabilityResponse EndStockAvailabilty(System.IAsyncResult asyncResult) {
                object[] results = this.EndInvoke(asyncResult);
                return ((tStockAvailabilityResponse)(results[0]));
            }
            
            /// <remarks/>
            public void StockAvailabiltyAsync(tStockAvailabilityQuery StockAvailabilityEntry, object userState) {
                if ((this.StockAvailabiltyOperationCompleted == null)) {
                    this.StockAvailabiltyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnStockAvailabiltyOperationCompleted);
                }
                this.InvokeAsync("StockAvailabilty", new object[] {
                            StockAvailabilityEntry}, this.StockAvailabiltyOperationCompleted, userState);
            }
            
            /// <remarks/>
            public void StockAvailabiltyAsync(tStockAvailabilityQuery StockAvailabilityEntry) {
                this.StockAvailabiltyAsync(StockAvailabilityEntry, null);
            }
            
            private void OnStockAvailabiltyOperationCompleted(object arg) {
                if ((this.StockAvailabiltyCompleted != null)) {
                    System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                    this.StockAvailabiltyCompleted(this, new StockAvailabiltyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
                }
            }
            
            /// <remarks/>
            public new void CancelAsync(object userState) {
                base.CancelAsync(userState);
            }
        }
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:CML_WS_QuotationSoftware")]
        public partial class tStockAvailabilityQuery {
            
            private string tokenField;
            
            private tStockAvailabilityHeaderQuery[] stockAvailabilityQueryListField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Token {
                get {
                    return this.tokenField;
                }
                set {
                    this.tokenField = value;
                }
            }

            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("StockAvailabilityQueryList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public tStockAvailabilityHeaderQuery[] StockAvailabilityQueryList {
                get {
                    return this.stockAvailabilityQueryListField;
                }
                set {
                    this.stockAvailabilityQueryListField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:CML_WS_QuotationSoftware")]
        public partial class tStockAvailabilityHeaderQuery {
            
            private string qSoldToField;
            
            private string qSalesOrganizationField;
            
            private string qDistributionChannelField;
            
            private tStockAvailabilityLineQuery[] qItemListField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qSoldTo {
                get {
                    return this.qSoldToField;
                }
                set {
                    this.qSoldToField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qSalesOrganization {
                get {
                    return this.qSalesOrganizationField;
                }
                set {
                    this.qSalesOrganizationField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qDistributionChannel {
                get {
                    return this.qDistributionChannelField;
                }
                set {
                    this.qDistributionChannelField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("qItemList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public tStockAvailabilityLineQuery[] qItemList {
                get {
                    return this.qItemListField;
                }
                set {
                    this.qItemListField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:CML_WS_QuotationSoftware")]
        public partial class tStockAvailabilityLineQuery {
            
            private int qIdItemField;
            
            private string qReferenceField;
            
            private string qSurfaceFinishField;
            
            private string qSurfaceFinishExtField;
            
            private string qSurfaceFinishIntField;
            
            private decimal qQuantityRequestedField;
            
            private string qPackageField;
            
            private string qUnitOfMesureField;
            
            private string qItemLengthField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int qIdItem {
                get {
                    return this.qIdItemField;
                }
                set {
                    this.qIdItemField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qReference {
                get {
                    return this.qReferenceField;
                }
                set {
                    this.qReferenceField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qSurfaceFinish {
                get {
                    return this.qSurfaceFinishField;
                }
                set {
                    this.qSurfaceFinishField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qSurfaceFinishExt {
                get {
                    return this.qSurfaceFinishExtField;
                }
                set {
                    this.qSurfaceFinishExtField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qSurfaceFinishInt {
                get {
                    return this.qSurfaceFinishIntField;
                }
                set {
                    this.qSurfaceFinishIntField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal qQuantityRequested {
                get {
                    return this.qQuantityRequestedField;
                }
                set {
                    this.qQuantityRequestedField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qPackage {
                get {
                    return this.qPackageField;
                }
                set {
                    this.qPackageField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qUnitOfMesure {
                get {
                    return this.qUnitOfMesureField;
                }
                set {
                    this.qUnitOfMesureField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string qItemLength {
                get {
                    return this.qItemLengthField;
                }
                set {
                    this.qItemLengthField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:CML_WS_QuotationSoftware")]
        public partial class tStockAvailabilityLineResponse {
            
            private int idItemField;
            
            private string referenceField;
            
            private string surfaceFinishField;
            
            private string surfaceFinishExtField;
            
            private string surfaceFinishIntField;
            
            private string packageField;
            
            private string unitOfMesureField;
            
            private string itemLengthField;
            
            private decimal conditField;
            
            private decimal quantityRequestedField;
            
            private decimal quantityOrderedField;
            
            private bool isErrorField;
            
            private bool isAvailableField;
            
            private string errorCodeField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public int IdItem {
                get {
                    return this.idItemField;
                }
                set {
                    this.idItemField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Reference {
                get {
                    return this.referenceField;
                }
                set {
                    this.referenceField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string SurfaceFinish {
                get {
                    return this.surfaceFinishField;
                }
                set {
                    this.surfaceFinishField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string SurfaceFinishExt {
                get {
                    return this.surfaceFinishExtField;
                }
                set {
                    this.surfaceFinishExtField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string SurfaceFinishInt {
                get {
                    return this.surfaceFinishIntField;
                }
                set {
                    this.surfaceFinishIntField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string Package {
                get {
                    return this.packageField;
                }
                set {
                    this.packageField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string UnitOfMesure {
                get {
                    return this.unitOfMesureField;
                }
                set {
                    this.unitOfMesureField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ItemLength {
                get {
                    return this.itemLengthField;
                }
                set {
                    this.itemLengthField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal Condit {
                get {
                    return this.conditField;
                }
                set {
                    this.conditField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal QuantityRequested {
                get {
                    return this.quantityRequestedField;
                }
                set {
                    this.quantityRequestedField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public decimal QuantityOrdered {
                get {
                    return this.quantityOrderedField;
                }
                set {
                    this.quantityOrderedField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public bool IsError {
                get {
                    return this.isErrorField;
                }
                set {
                    this.isErrorField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public bool IsAvailable {
                get {
                    return this.isAvailableField;
                }
                set {
                    this.isAvailableField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ErrorCode {
                get {
                    return this.errorCodeField;
                }
                set {
                    this.errorCodeField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:CML_WS_QuotationSoftware")]
        public partial class tStockAvailabilityHeaderResponse {
            
            private string soldToField;
            
            private string salesOrganizationField;
            
            private string distributionChannelField;
            
            private tStockAvailabilityLineResponse[] itemListField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string SoldTo {
                get {
                    return this.soldToField;
                }
                set {
                    this.soldToField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string SalesOrganization {
                get {
                    return this.salesOrganizationField;
                }
                set {
                    this.salesOrganizationField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string DistributionChannel {
                get {
                    return this.distributionChannelField;
                }
                set {
                    this.distributionChannelField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("ItemList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public tStockAvailabilityLineResponse[] ItemList {
                get {
                    return this.itemListField;
                }
                set {
                    this.itemListField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.SerializableAttribute()]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:CML_WS_QuotationSoftware")]
        public partial class tStockAvailabilityResponse {
            
            private string erreurWSField;
            
            private tStockAvailabilityHeaderResponse[] stockAvailabilityResponseListField;
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute(Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public string ErreurWS {
                get {
                    return this.erreurWSField;
                }
                set {
                    this.erreurWSField = value;
                }
            }
            
            /// <remarks/>
            [System.Xml.Serialization.XmlElementAttribute("StockAvailabilityResponseList", Form=System.Xml.Schema.XmlSchemaForm.Unqualified)]
            public tStockAvailabilityHeaderResponse[] StockAvailabilityResponseList {
                get {
                    return this.stockAvailabilityResponseListField;
                }
                set {
                    this.stockAvailabilityResponseListField = value;
                }
            }
        }

        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        public delegate void StockAvailabiltyCompletedEventHandler(object sender, StockAvailabiltyCompletedEventArgs e);
        
        /// <remarks/>
        [System.CodeDom.Compiler.GeneratedCodeAttribute("wsdl", "4.0.30319.1")]
        [System.Diagnostics.DebuggerStepThroughAttribute()]
        [System.ComponentModel.DesignerCategoryAttribute("code")]
        public partial class StockAvailabiltyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
            private object[] results;

            internal StockAvailabiltyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                    base(exception, cancelled, userState) {
                this.results = results;
            }

            /// <remarks/>
            public tStockAvailabilityResponse Result {
                get {
                    base.RaiseExceptionIfNecessary();
                    return ((tStockAvailabilityResponse)(this.results[0]));
                }
            }
        }

    #pragma warning restore 1591
