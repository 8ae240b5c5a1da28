/*
 * Wraps one native job record so a context-property system can read it. Each attributed property
 * reads through the raw H_Job pointer, and the heavier members (addresses, need, job items, cost
 * suppliers) are built on first use and cached in the fields below. The customer, job, building
 * owner and architect addresses are first looked up as stored records by their id; failing that,
 * the job's own local address is wrapped instead, and a flag records which case applied.
 * ReleaseComponents walks the caches, releases what this wrapper fetched and clears those fields
 * so a later access rebuilds them. Getters call GC.KeepAlive after their native reads so the
 * wrapper stays reachable until those reads finish.
 */
namespace Kernel.dotnet.wrapper
{
    using Kernel.dotnet;
    using Kernel.dotnet.wrapper;
    using System;
    using System.Collections.Generic;

    [ContextClass(TranslateID=0xb5, DefaultLabel="Job")]
    public partial class Job : IEntryPoint
    {
        /// <summary>
        /// Native job that every getter dereferences directly, with no null check. It is set once
        /// in the constructor and cleared only by ReleaseComponents, in the _cleanEPD case.
        /// </summary>
        private unsafe H_Job* pointer;
        /// <summary>
        /// When true, ReleaseComponents has the kernel clean the job's EPD data and then drops the
        /// pointer. It starts false in the constructor.
        /// </summary>
        private bool _cleanEPD;
        /// <summary>
        /// A null address cache means not resolved yet. After resolution it holds either a stored
        /// record from GetAddressByID or a wrapper over the job's local address, and never null.
        /// </summary>
        private Address _customerAddress;
        private Address _jobAddress;
        private Address _buildingOwnerAddress;
        private Address _architectAddress;
        /// <summary>
        /// True when the matching address came from GetAddressByID. ReleaseComponents uses it to
        /// decide whether to release and clear that address; locally wrapped addresses are kept.
        /// </summary>
        private bool _isCustomerAddressStored;
        private bool _isJobAddressStored;
        private bool _isBuildingOwnerAddressStored;
        private bool _isArchitectAddressStored;
        /// <summary>
        /// Filled only from stored-record lookups with no local fallback, so these stay null while
        /// the lookup finds nothing.
        /// </summary>
        private Address _responsibleAddress;
        private Address _salesmanAddress;
        private Need _need;
        private EPD _epd;
        /// <summary>
        /// Nullable so that "not read yet" differs from false. Once set, it is never refreshed from
        /// the native job.
        /// </summary>
        private bool? _isUValueActivated;
        private bool? _isMultiVAT;
        /// <summary>
        /// The lists stay null until first use. Those released in ReleaseComponents are reset to
        /// null there, so the next get rebuilds them from the kernel.
        /// </summary>
        private List<JobItem> _jobItems;
        private List<LCATransport> _lcaTransports;
        private List<CalculationCoefficient> _calculationCoefficients;
        private List<CostSupplier> _costSuppliers;
        private List<Variable> _defaultSettings;
        private PartList _partList;
        private WindLoadResults _windLoadResults;
        private WindLoadResults _windLoadSettings;
        private StaticConfiguration _staticConfiguration;
        private GlassConfiguration _glassConfiguration;
        private List<WindLoadField> _windLoadFieldsList;

        /// <summary>
        /// Resets every cache to its empty state, then takes the raw pointer from the handle. The
        /// job is not copied, so the native record must stay valid for as long as this wrapper
        /// reads from it.
        /// </summary>
        public unsafe Job(Kernel.dotnet.HN_JobPtr job)
        {
            this.pointer = null;
            this._cleanEPD = false;
            this._customerAddress = null;
            this._jobAddress = null;
            this._buildingOwnerAddress = null;
            this._architectAddress = null;
            this._isCustomerAddressStored = false;
            this._isJobAddressStored = false;
            this._isBuildingOwnerAddressStored = false;
            this._isArchitectAddressStored = false;
            this._responsibleAddress = null;
            this._salesmanAddress = null;
            this._need = null;
            this._epd = null;
            this._jobItems = null;
            this._lcaTransports = null;
            this._calculationCoefficients = null;
            this._costSuppliers = null;
            this._defaultSettings = null;
            this._partList = null;
            this._windLoadResults = null;
            this._windLoadSettings = null;
            this._staticConfiguration = null;
            this._glassConfiguration = null;
            this._windLoadFieldsList = null;
            // The handle must refer to a live job, because getters dereference this pointer
            // without checking it.
            this.pointer = job.ToPointer();
            // Keeps the wrapper reachable until construction has finished with the handle, as
            // every getter does after its native reads.
            GC.KeepAlive(this);
        }

        [ContextProperty(TranslateID=0xb7, DefaultLabel="Customer address")]
        public unsafe Address CustomerAddress
        {
            get
            {
                // Resolves only once. For example, if customerAddressGid names a stored address,
                // that record is returned and the flag set true; otherwise the local
                // customerAddress is wrapped and the flag is false. Either way the field becomes
                // non-null, so later gets skip the lookup.
                if (this._customerAddress == null)
                {
                    // The local address pointer is taken before the lookup so it is ready for the
                    // fallback. It is wrapped only when no stored record matches.
                    H_Address* address = this.pointer->customerAddress;
                    // The assignment inside the comparison caches the lookup result and sets the
                    // stored flag in one expression.
                    this._isCustomerAddressStored = (this._customerAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->customerAddressGid)) != null;
                    if (!this._isCustomerAddressStored)
                    {
                        this._customerAddress = new Address(address);
                    }
                    GC.KeepAlive(this);
                }
                GC.KeepAlive(this);
                return this._customerAddress;
            }
        }

        [ContextProperty(TranslateID=0xb8, DefaultLabel="Job address")]
        public unsafe Address JobAddress
        {
            get
            {
                // Same resolution as CustomerAddress, using jobAddressGid and the local
                // jobAddress, with _isJobAddressStored recording which source was used.
                if (this._jobAddress == null)
                {
                    H_Address* address = this.pointer->jobAddress;
                    this._isJobAddressStored = (this._jobAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->jobAddressGid)) != null;
                    if (!this._isJobAddressStored)
                    {
                        this._jobAddress = new Address(address);
                    }
                    GC.KeepAlive(this);
                }
                GC.KeepAlive(this);
                return this._jobAddress;
            }
        }

        [ContextProperty(TranslateID=0xb9, DefaultLabel="Building owner address")]
        public unsafe Address BuildingOwnerAddress
        {
            get
            {
                // Same resolution as CustomerAddress, using buildingOwnerAddressGid and the local
                // buildingOwnerAddress.
                if (this._buildingOwnerAddress == null)
                {
                    H_Address* address = this.pointer->buildingOwnerAddress;
                    this._isBuildingOwnerAddressStored = (this._buildingOwnerAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->buildingOwnerAddressGid)) != null;
                    if (!this._isBuildingOwnerAddressStored)
                    {
                        this._buildingOwnerAddress = new Address(address);
                    }
                    GC.KeepAlive(this);
                }
                GC.KeepAlive(this);
                return this._buildingOwnerAddress;
            }
        }

        [ContextProperty(TranslateID=0xba, DefaultLabel="Architect address")]
        public unsafe Address ArchitectAddress
        {
            get
            {
                // Same resolution as CustomerAddress, using architectAddressGid and the local
                // architectAddress.
                if (this._architectAddress == null)
                {
                    H_Address* address = this.pointer->architectAddress;
                    this._isArchitectAddressStored = (this._architectAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->architectAddressGid)) != null;
                    if (!this._isArchitectAddressStored)
                    {
                        this._architectAddress = new Address(address);
                    }
                    GC.KeepAlive(this);
                }
                GC.KeepAlive(this);
                return this._architectAddress;
            }
        }

        [ContextProperty(TranslateID=0xbb, DefaultLabel="Is Customer address stored?")]
        public unsafe bool IsCustomerAddressLocalStored
        {
            get
            {
                // Runs the same resolution as CustomerAddress, so reading this flag first also
                // fills the address cache. It returns which source was used rather than the
                // address itself.
                if (this._customerAddress == null)
                {
                    H_Address* address = this.pointer->customerAddress;
                    this._isCustomerAddressStored = (this._customerAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->customerAddressGid)) != null;
                    if (!this._isCustomerAddressStored)
                    {
                        this._customerAddress = new Address(address);
                    }
                    GC.KeepAlive(this);
                }
                GC.KeepAlive(this);
                return this._isCustomerAddressStored;
            }
        }

        [ContextProperty(TranslateID=0xbc, DefaultLabel="Is Job address stored?")]
        public unsafe bool IsJobAddressLocalStored
        {
            get
            {
                // Shares its resolution with JobAddress. Whichever of the two is read first fills
                // both the address and this flag, and the other then reuses them.
                if (this._jobAddress == null)
                {
                    H_Address* address = this.pointer->jobAddress;
                    this._isJobAddressStored = (this._jobAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->jobAddressGid)) != null;
                    if (!this._isJobAddressStored)
                    {
                        this._jobAddress = new Address(address);
                    }
                    GC.KeepAlive(this);
                }
                GC.KeepAlive(this);
                return this._isJobAddressStored;
            }
        }

        [ContextProperty(TranslateID=0xbd, DefaultLabel="Is Building Owner address stored?")]
        public unsafe bool IsBuildingOwnerAddressLocalStored
        {
            get
            {
                // Shares its resolution with BuildingOwnerAddress, so either property fills the
                // cache for both.
                if (this._buildingOwnerAddress == null)
                {
                    H_Address* address = this.pointer->buildingOwnerAddress;
                    this._isBuildingOwnerAddressStored = (this._buildingOwnerAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->buildingOwnerAddressGid)) != null;
                    if (!this._isBuildingOwnerAddressStored)
                    {
                        this._buildingOwnerAddress = new Address(address);
                    }
                    GC.KeepAlive(this);
                }
                GC.KeepAlive(this);
                return this._isBuildingOwnerAddressStored;
            }
        }

        [ContextProperty(TranslateID=190, DefaultLabel="Is Architect address stored?")]
        public unsafe bool IsArchitectAddressLocalStored
        {
            get
            {
                // Shares its resolution with ArchitectAddress, so either property fills the cache
                // for both.
                if (this._architectAddress == null)
                {
                    H_Address* address = this.pointer->architectAddress;
                    this._isArchitectAddressStored = (this._architectAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->architectAddressGid)) != null;
                    if (!this._isArchitectAddressStored)
                    {
                        this._architectAddress = new Address(address);
                    }
                    GC.KeepAlive(this);
                }
                GC.KeepAlive(this);
                return this._isArchitectAddressStored;
            }
        }

        [ContextProperty(TranslateID=0xbf, DefaultLabel="Responsible address")]
        public unsafe Address ResponsibleAddress
        {
            get
            {
                // There is no fallback here. When the lookup returns null the field stays null, so
                // each later get repeats the lookup until a record is found.
                if (this._responsibleAddress == null)
                {
                    this._responsibleAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->responsibleAddressGid);
                }
                GC.KeepAlive(this);
                return this._responsibleAddress;
            }
        }

        [ContextProperty(TranslateID=0xc0, DefaultLabel="Salesman address")]
        public unsafe Address SalesmanAddress
        {
            get
            {
                if (this._salesmanAddress == null)
                {
                    // Resolved the same way as ResponsibleAddress, from salesManGid; it is null
                    // while no stored record matches.
                    this._salesmanAddress = Address.GetAddressByID((DbIdHandle*) &this.pointer->salesManGid);
                }
                GC.KeepAlive(this);
                return this._salesmanAddress;
            }
        }

        [ContextProperty(TranslateID=0xc1, DefaultLabel="Creation date")]
        public unsafe System.DateTime CreationDate
        {
            get
            {
                // Only years is tested. A stored day 5, month 3, year 0 also yields
                // default(DateTime), while a nonzero year with day 0 reaches the constructor and
                // throws.
                sbyte days = this.pointer->creationDate.days;
                sbyte months = this.pointer->creationDate.months;
                short years = this.pointer->creationDate.years;
                // A date never written (0/0/0) is the empty date, default(DateTime), as the job
                // keeps it; the DateTime constructor throws ArgumentOutOfRangeException for another
                // invalid native date. The same holds for the other date properties.
                System.DateTime creationDate = years == 0 ? default(System.DateTime) : new System.DateTime(years, months, days);
                GC.KeepAlive(this);
                return creationDate;
            }
        }

        [ContextProperty(TranslateID=0xc2, DefaultLabel="Order date")]
        public unsafe System.DateTime OrderDate
        {
            get
            {
                sbyte days = this.pointer->orderDate.days;
                sbyte months = this.pointer->orderDate.months;
                short years = this.pointer->orderDate.years;
                System.DateTime orderDate = years == 0 ? default(System.DateTime) : new System.DateTime(years, months, days);
                GC.KeepAlive(this);
                return orderDate;
            }
        }

        [ContextProperty(TranslateID=0xc3, DefaultLabel="Production date")]
        public unsafe System.DateTime ProductionDate
        {
            get
            {
                sbyte days = this.pointer->productionDate.days;
                sbyte months = this.pointer->productionDate.months;
                short years = this.pointer->productionDate.years;
                System.DateTime productionDate = years == 0 ? default(System.DateTime) : new System.DateTime(years, months, days);
                GC.KeepAlive(this);
                return productionDate;
            }
        }

        [ContextProperty(TranslateID=0xc4, DefaultLabel="Custom date")]
        public unsafe System.DateTime CustomDate
        {
            get
            {
                // The value comes from the native customDate2 field; it is converted like the
                // other dates.
                sbyte days = this.pointer->customDate2.days;
                sbyte months = this.pointer->customDate2.months;
                short years = this.pointer->customDate2.years;
                System.DateTime customDate = years == 0 ? default(System.DateTime) : new System.DateTime(years, months, days);
                GC.KeepAlive(this);
                return customDate;
            }
        }

        [ContextProperty(TranslateID=0xd9, DefaultLabel="Job number")]
        public unsafe int JobNumber
        {
            get
            {
                // The native number is unsigned. In an unchecked context, casting it to int turns
                // values above int.MaxValue negative; for example, 4294967295 becomes -1.
                uint nativeJobNumber = this.pointer->jobNumber;
                GC.KeepAlive(this);
                return (int) nativeJobNumber;
            }
        }

        [ContextProperty(TranslateID=0x53, DefaultLabel="Is U Value activated?")]
        public unsafe bool IsUValueActivated
        {
            get
            {
                // The native flag is read only on the first get. Later changes in the kernel are
                // not seen through this property.
                if (!this._isUValueActivated.HasValue)
                {
                    byte activationValue;
                    // Any nonzero native value counts as activated; for example, 2 gives true.
                    if (this.pointer->uValueActivation == 0)
                    {
                        activationValue = 0;
                    }
                    else
                    {
                        activationValue = 1;
                    }
                    this._isUValueActivated = activationValue != 0;
                }
                bool isActivated = this._isUValueActivated.Value;
                GC.KeepAlive(this);
                return isActivated;
            }
        }

        [ContextProperty(TranslateID=0xc9, DefaultLabel="Total price (excl. taxes)")]
        public unsafe double TotalPriceExclTaxes
        {
            get
            {
                // Unlike the cached members, the amounts are read fresh on every get, so they
                // follow the kernel's current totals.
                double totalExclTaxes = this.pointer->exclTaxesAmount.d;
                GC.KeepAlive(this);
                return totalExclTaxes;
            }
        }

        [ContextProperty(TranslateID=0xca, DefaultLabel="Total price (incl. taxes)")]
        public unsafe double TotalPriceInclTaxes
        {
            get
            {
                double totalInclTaxes = this.pointer->inclTaxesAmount.d;
                GC.KeepAlive(this);
                return totalInclTaxes;
            }
        }

        [ContextProperty(TranslateID=0xcb, DefaultLabel="Adjustment amount")]
        public unsafe double AdjustmentAmount
        {
            get
            {
                double adjustmentAmount = this.pointer->adjustmentTotal;
                GC.KeepAlive(this);
                return adjustmentAmount;
            }
        }

        [ContextProperty(TranslateID=0x71, DefaultLabel="Discount")]
        public unsafe double Discount
        {
            get
            {
                double jobDiscount = this.pointer->discount;
                GC.KeepAlive(this);
                return jobDiscount;
            }
        }

        [ContextProperty(TranslateID=0xcc, DefaultLabel="Is discount spread?")]
        public unsafe bool IsDiscountSpread
        {
            get
            {
                int isSpread;
                // This flag is not cached: isToBeSpread is read on every get, and any nonzero
                // value means true.
                if (this.pointer->isToBeSpread == 0)
                {
                    isSpread = 0;
                }
                else
                {
                    isSpread = 1;
                }
                bool isDiscountSpread = isSpread != 0;
                GC.KeepAlive(this);
                return isDiscountSpread;
            }
        }

        [ContextProperty(TranslateID=120, DefaultLabel="Discount (%)")]
        public double DiscountPercent =>
            this.getCostValue(0, "0r");

        [ContextProperty(TranslateID=0xce, DefaultLabel="Total Area")]
        public unsafe double TotalArea
        {
            get
            {
                double totalArea = this.pointer->totalArea;
                GC.KeepAlive(this);
                return totalArea;
            }
        }

        /// <summary>The job's items in the job's order, read on the first use; released in ReleaseComponents.</summary>
        [ContextProperty(TranslateID=214, DefaultLabel="Job items")]
        public unsafe List<JobItem> JobItems
        {
            get
            {
                // Builds the list once from the kernel's count and indexed items. A count of zero
                // or less leaves an empty list. Items added in the kernel later only appear after
                // ReleaseComponents clears this cache.
                if (this._jobItems == null)
                {
                    this._jobItems = new List<JobItem>();
                    int count = Module1.H_Job_getJobItemCount(this.pointer);
                    for (int i = 0; i < count; i++)
                        this._jobItems.Add(new JobItem(Module1.H_Job_getJobItem(this.pointer, i)));
                }
                GC.KeepAlive(this);
                return this._jobItems;
            }
        }

        [ContextProperty(TranslateID=0xcf, DefaultLabel="U Value Average (W/m²K)")]
        public unsafe double UValueAverage
        {
            get
            {
                double uValueAverage = this.pointer->uValueAverage;
                GC.KeepAlive(this);
                return uValueAverage;
            }
        }

        [ContextProperty(TranslateID=0xd0, DefaultLabel="Optimization Batch Number")]
        public unsafe int OptimizationBatchNumber
        {
            get
            {
                // Same unsigned-to-int cast as JobNumber, so values above int.MaxValue come out
                // negative.
                uint optimizationBatchNumber = this.pointer->oBatchNumber;
                GC.KeepAlive(this);
                return (int) optimizationBatchNumber;
            }
        }

        [ContextProperty(TranslateID=0x76, DefaultLabel="Need")]
        public unsafe Need Need
        {
            get
            {
                if (this._need == null)
                {
                    // The need is wrapped once and cached. ReleaseComponents leaves this cache in
                    // place, so the same Need object is returned on each get.
                    this._need = new Need(this.pointer->need);
                }
                GC.KeepAlive(this);
                return this._need;
            }
        }

        [ContextProperty(TranslateID=0x440, DefaultLabel="Is Calculation Table Local?")]
        public unsafe bool IsCalculationTableLocal
        {
            get
            {
                // Only the value 1 counts as local; 0 or any other value gives false.
                bool isLocal = this.pointer->surfaceCalculationTableType == 1;
                GC.KeepAlive(this);
                return isLocal;
            }
        }

        /// <summary>
        /// Releases the cached children this wrapper owns and clears their fields, so later gets
        /// rebuild them from the kernel. Calling it twice is harmless for the cleared caches,
        /// because each step first checks for null.
        /// </summary>
        public virtual unsafe void ReleaseComponents()
        {
            Address address1 = this._customerAddress;
            // Only stored addresses are released and cleared. A locally wrapped address stays
            // cached, and its flag stays false.
            if ((address1 != null) && this._isCustomerAddressStored)
            {
                address1.Release();
                this._customerAddress = null;
            }
            Address address2 = this._jobAddress;
            if ((address2 != null) && this._isJobAddressStored)
            {
                address2.Release();
                this._jobAddress = null;
            }
            Address address3 = this._buildingOwnerAddress;
            if ((address3 != null) && this._isBuildingOwnerAddressStored)
            {
                address3.Release();
                this._buildingOwnerAddress = null;
            }
            Address address4 = this._architectAddress;
            if ((address4 != null) && this._isArchitectAddressStored)
            {
                address4.Release();
                this._architectAddress = null;
            }
            Address address5 = this._salesmanAddress;
            // Salesman and responsible addresses come only from lookups, so any non-null one is
            // released.
            if (address5 != null)
            {
                address5.Release();
                this._salesmanAddress = null;
            }
            Address address6 = this._responsibleAddress;
            if (address6 != null)
            {
                address6.Release();
                this._responsibleAddress = null;
            }
            List<JobItem> list1 = this._jobItems;
            if (list1 != null)
            {
                // Each item releases its own parts. The list is then dropped, so the next JobItems
                // get rebuilds it.
                foreach (JobItem item in list1)
                {
                    item.ReleaseComponents();
                }
                this._jobItems = null;
            }
            PartList list2 = this._partList;
            if (list2 != null)
            {
                list2.Release();
                this._partList = null;
            }
            // After the EPD clean the pointer is null. The later steps touch only managed caches,
            // so they still run, but no property that reads the pointer may be used afterwards.
            if (this._cleanEPD)
            {
                _getCleanEpd(this.pointer);
                this.pointer = null;
            }
            List<CostSupplier> list3 = this._costSuppliers;
            if (list3 != null)
            {
                // Each supplier releases its own costs. The list is dropped, so the next
                // CostSuppliers get reads the suppliers again.
                foreach (CostSupplier supplier in list3)
                {
                    supplier.ReleaseComponents();
                }
                this._costSuppliers = null;
            }
            WindLoadResults results1 = this._windLoadResults;
            // Wind load results and settings are released and cleared like the other caches.
            if (results1 != null)
            {
                results1.Release();
                this._windLoadResults = null;
            }
            WindLoadResults results2 = this._windLoadSettings;
            if (results2 != null)
            {
                results2.Release();
                this._windLoadSettings = null;
            }
            List<CalculationCoefficient> list4 = this._calculationCoefficients;
            if (list4 != null)
            {
                foreach (CalculationCoefficient coefficient in list4)
                {
                    coefficient.ReleaseComponents();
                }
                this._calculationCoefficients = null;
            }
            List<Variable> list5 = this._defaultSettings;
            if (list5 != null)
            {
                // Default-setting variables are released one by one before the list is dropped.
                foreach (Variable variable in list5)
                {
                    variable.Release();
                }
                this._defaultSettings = null;
            }
        }

        private unsafe void updateAddressVariable(DbIdHandle* id, ref Address address, ref bool isStored, H_Address* localAddress)
        {
            // Performs the address resolution through refs. For example, passing
            // &customerAddressGid, _customerAddress, _isCustomerAddressStored and the local
            // customerAddress sets them exactly as the CustomerAddress getter does. It always
            // overwrites address, so a caller who wants caching must check for an existing value
            // first.
            isStored = (address = Address.GetAddressByID(id)) != null;
            if (!isStored)
            {
                address = new Address(localAddress);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Returns the value of the first cost named name for the given supplier. With no match it
        /// returns 0.0.
        /// </summary>
        /// <summary>
        /// The job's cost suppliers with their costs, read from the kernel on the first use.
        /// </summary>
        public unsafe List<CostSupplier> CostSuppliers
        {
            get
            {
                // Reads every supplier and, for each, every cost, in the kernel's index order.
                // That order decides which cost getCostValue returns first when two share a name.
                if (this._costSuppliers == null)
                {
                    this._costSuppliers = new List<CostSupplier>();
                    int count = Module1.H_Job_getCostSupplierCount(this.pointer);
                    for (int s = 0; s < count; s++)
                    {
                        // new string copies the native characters, so the supplier name no longer
                        // depends on native memory.
                        CostSupplier supplier = new CostSupplier(new string(Module1.H_Job_getCostSupplierName(this.pointer, s)));
                        int costs = Module1.H_Job_getCostCount(this.pointer, s);
                        for (int c = 0; c < costs; c++)
                        {
                            H_CostData* cost = Module1.H_Job_getCost(this.pointer, s, c);
                            // Each cost copies its name, unit, description and formula, and takes
                            // its value and decimal count as they are at the time of reading.
                            supplier.Costs.Add(new Cost(new string(cost->name), new string(cost->unit), cost->value, new string(cost->description), new string(cost->formula), cost->nbDecimals));
                        }
                        this._costSuppliers.Add(supplier);
                    }
                }
                GC.KeepAlive(this);
                return this._costSuppliers;
            }
        }

        /// <summary>
        /// Has the kernel drop the environmental data (EPD) computed for the job.
        /// </summary>
        private unsafe void _getCleanEpd(H_Job* job)
        {
            // Called only from ReleaseComponents, which clears the pointer right after this call.
            Module1.H_Job_CleanEpd(job);
        }

        /// <summary>
        /// Reading CostSuppliers here loads the suppliers on the first call. Names are compared
        /// with string's ordinal, case-sensitive equality. For example, with two suppliers, an
        /// index of 2 fails the range test and returns 0.0 without scanning.
        /// </summary>
        private double getCostValue(int supplierIndex, string name)
        {
            // A negative index is not checked here.
            if ((this.CostSuppliers.Count > 0) && (supplierIndex < this.CostSuppliers.Count))
            {
                using (List<Cost>.Enumerator enumerator = this.CostSuppliers[supplierIndex].Costs.GetEnumerator())
                {
                    while (enumerator.MoveNext())
                    {
                        if (enumerator.Current.Name != name)
                        {
                            continue;
                        }
                        double costValue = enumerator.Current.Value;
                        // The wrapper is kept alive on the early-return path too, not only at the
                        // end.
                        GC.KeepAlive(this);
                        return costValue;
                    }
                }
            }
            GC.KeepAlive(this);
            return 0.0;
        }
    }
}
