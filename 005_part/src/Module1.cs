/*
 * Low-level helpers for one part of a class: pointer casts and pass-through accessors over native
 * container layouts, count-to-byte conversions with overflow guards, allocation and release
 * routines, iterator steps, a code-splitting routine, and module load and unload bookkeeping.
 * Allocation requests go from a count-to-bytes function (akb, als, amc, ayk) into ayj, which picks
 * an allocation path by size. Each release routine multiplies by the same element size as its
 * allocation partner. Many helpers treat an object's first 8 bytes as a stored pointer, so they
 * depend on that layout. The flags agh, agk and agn and __scrt_current_native_startup_state are
 * read by bjs and reset by bkk.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
	internal unsafe static void ahi(std.logic_error* b)
	{
		azv((std.exception*)b);
	}

	/// <summary>
	/// Returns COMPRESS_TYPE_4 whatever list is passed; the argument is not read.
	/// </summary>
	internal unsafe static COMPRESS_TYPE ahk(IH_SavedPictureList* b)
	{
		COMPRESS_TYPE result = COMPRESS_TYPE.COMPRESS_TYPE_4;
		return result;
	}

	internal unsafe static void ahp(std.w* b)
	{
		ajd((std.ai*)b);
	}

	/// <summary>
	/// Always returns null; the creator argument is never read.
	/// </summary>
	internal unsafe static IH_StaticConstruction* ain(Alu_InstanceCreatorImpl* b)
	{
		IH_StaticConstruction* result = null;
		return result;
	}

	/// <summary>
	/// This run of functions returns its argument unchanged, so callers get back the same pointer
	/// they passed in.
	/// </summary>
	internal unsafe static boost.x* ais(boost.x* b)
	{
		return b;
	}

	internal unsafe static boost.y* ait(boost.y* b)
	{
		return b;
	}

	internal unsafe static boost.z* aiu(boost.z* b)
	{
		return b;
	}

	internal unsafe static boost.aa* aiv(boost.aa* b)
	{
		return b;
	}

	internal unsafe static boost.ab* aiw(boost.ab* b)
	{
		return b;
	}

	internal unsafe static boost.ac* aix(boost.ac* b)
	{
		return b;
	}

	internal unsafe static boost.ad* aiy(boost.ad* b)
	{
		return b;
	}

	internal unsafe static boost.ae* aiz(boost.ae* b)
	{
		return b;
	}

	internal unsafe static boost.af* aja(boost.af* b)
	{
		return b;
	}

	/// <summary>
	/// Fetches the stored pointer through ajf and the allocator view through ajg, then passes both
	/// to ajv. The two lookups are separate casts of the same object b.
	/// </summary>
	internal unsafe static void ajd(std.ai* b)
	{
		std.an* ptr = ajf(b);
		ajv(ptr, ajg(b));
	}

	internal unsafe static std.an* ajf(std.ai* b)
	{
		std.an* length = ajx((std.an*)b);
		return length;
	}

	internal unsafe static std.ao* ajg(std.ai* b)
	{
		std.ao* result = ajn((std.at*)b);
		return result;
	}

	internal unsafe static std.ar* ajj(std.ar* b, std.ar* _Al)
	{
		std.ar* result = b;
		return result;
	}

	/// <summary>
	/// Reads the first 8 bytes of the object as an address and returns it. The object must begin
	/// with that pointer.
	/// </summary>
	internal unsafe static std.ah* ajm(std.o* b)
	{
		std.ah* result = *(long*)b;
		return result;
	}

	internal unsafe static std.ao* ajn(std.at* b)
	{
		std.ao* result = (std.ao*)b;
		return result;
	}

	internal unsafe static std.an* ajx(std.an* _Val)
	{
		std.an* pLength = _Val;
		return pLength;
	}

	/// <summary>
	/// Runs alq on the first value for its pass-through result, then initialises b through alj with
	/// the unwrapped tag argument. It returns the same b.
	/// </summary>
	internal unsafe static std.ax* ajz(std.ax* b, std._One_then_variadic_args_t _unnamed_arg1, std.ap* _Val1, std._Zero_then_variadic_args_t* A_3)
	{
		alq(_Val1);
		alj((std.at*)b, *alo(A_3));
		return b;
	}

	/// <summary>
	/// Converts an element count to a byte count at 40 bytes per element. The bound is the largest
	/// count whose product still fits in 64 bits, because 461168601842738790 * 40 is just under
	/// 2^64. Larger counts go to ayg before the multiply. Example: a count of 3 gives 120.
	/// </summary>
	internal static ulong akb(ulong _Count)
	{
		bool flag = true;
		if (_Count > 461168601842738790uL)
		{
			ayg();
		}
		ulong result = _Count * 40uL;
		return result;
	}

	internal unsafe static void akh(std.ag* b)
	{
		aki((std.az*)b);
	}

	/// <summary>
	/// Allocates room for _Count 40-byte elements. amn and amx release with the same factor of 40,
	/// so the byte sizes of an allocation and its release stay equal.
	/// </summary>
	internal unsafe static std.ay* akj(std.ao* b, ulong _Count)
	{
		std.ay* result = (std.ay*)ayj(akb(_Count));
		return result;
	}

	internal unsafe static void akl(std.ba* b)
	{
		akn(b);
	}

	internal unsafe static void akm(std.bb* b)
	{
		akp(b);
	}

	/// <summary>
	/// Takes the first 8 bytes of the list as its head pointer and hands it to alv and then alw,
	/// together with the allocator view from akx. azi does nothing.
	/// </summary>
	internal unsafe static void akp(std.bb* b)
	{
		std.bj* ptr = (std.bj*)b;
		std.bg* ptr2 = akx(b);
		azi((std._Container_base0*)ptr);
		alv(ptr2, *(long*)ptr);
		alw(ptr2, *(long*)ptr);
	}

	internal unsafe static std.bd* akq(std.bd* b)
	{
		return b;
	}

	internal unsafe static std.bf* aks(std.be* b)
	{
		std.bf* result = (std.bf*)b;
		return result;
	}

	/// <summary>
	/// Releases _Count 8-byte slots, matching ale, which allocates through amc at 8 bytes per
	/// element.
	/// </summary>
	internal unsafe static void akv(std.bf* b, std.r* _Ptr, ulong _Count)
	{
		azm(_Ptr, _Count * 8);
	}

	internal unsafe static float* akw(std.az* b)
	{
		float* result = alh((std.bc*)b);
		return result;
	}

	internal unsafe static std.bg* akx(std.bb* b)
	{
		std.bg* result = alf((std.bl*)b);
		return result;
	}

	/// <summary>
	/// Builds an iterator at _Iter from the list's head pointer (its first 8 bytes) and a null list
	/// reference, then returns _Iter.
	/// </summary>
	internal unsafe static std.r* aky(std.bb* b, std.r* _Iter)
	{
		alb(_Iter, *(long*)b, 0L);
		std.r* result = _Iter;
		return result;
	}

	/// <summary>
	/// Runs the base construction through amb with the allocator, then alg on the whole object. amb
	/// must run first so that alg sees initialised storage.
	/// </summary>
	internal unsafe static std.bb* akz(std.bb* b, std.bd* _Al)
	{
		std._One_then_variadic_args_t _One_then_variadic_args_t = default(std._One_then_variadic_args_t);
		amb((std.bl*)b, _One_then_variadic_args_t, _Al);
		alg(b);
		return b;
	}

	internal unsafe static std.r* alb(std.r* b, std.bi* A_1, std.bj* A_2)
	{
		alc((std.bk*)b, A_1, A_2);
		return b;
	}

	/// <summary>
	/// Stores the node pointer in the iterator's first 8 bytes, then passes the list to awn. awn's
	/// body is empty, so only the node pointer is kept.
	/// </summary>
	internal unsafe static std.bk* alc(std.bk* b, std.bi* _Pnode, std.bj* _Plist)
	{
		*(long*)b = _Pnode;
		awn((std._Iterator_base0*)b, _Plist);
		return b;
	}

	/// <summary>
	/// Allocates _Count pointer-sized slots: amc turns the count into bytes at 8 per slot, and ayj
	/// allocates them.
	/// </summary>
	internal unsafe static std.r* ale(std.bf* b, ulong _Count)
	{
		std.r* result = (std.r*)ayj(amc(_Count));
		return result;
	}

	internal unsafe static std.bg* alf(std.bl* b)
	{
		std.bg* result = (std.bg*)b;
		return result;
	}

	internal unsafe static float* alh(std.bc* b)
	{
		float* result = (float*)b;
		return result;
	}

	/// <summary>
	/// Allocates _Count 32-byte elements through als and ayj. amq releases with the same 32-byte
	/// factor.
	/// </summary>
	internal unsafe static std.bi* ali(std.bg* b, ulong _Count)
	{
		std.bi* result = (std.bi*)ayj(als(_Count));
		return result;
	}

	/// <summary>
	/// Initialises the object in two views: first the allocator part through amo, then the data
	/// part through aml.
	/// </summary>
	internal unsafe static std.at* alj(std.at* b, std._Zero_then_variadic_args_t A_2)
	{
		amo((std.ao*)b);
		aml((std.an*)b);
		return b;
	}

	internal unsafe static ExcelConfiguration.ColumnId* alk(ExcelConfiguration.ColumnId* _Arg)
	{
		ExcelConfiguration.ColumnId* result = _Arg;
		return result;
	}

	internal unsafe static ExcelConfiguration.ImportType* all(ExcelConfiguration.ImportType* _Arg)
	{
		ExcelConfiguration.ImportType* result = _Arg;
		return result;
	}

	internal unsafe static std._Zero_then_variadic_args_t* alo(std._Zero_then_variadic_args_t* _Arg)
	{
		std._Zero_then_variadic_args_t* result = _Arg;
		return result;
	}

	internal unsafe static std.ap* alq(std.ap* _Arg)
	{
		std.ap* result = _Arg;
		return result;
	}

	internal unsafe static void alr(std.ay** _Obj, std.ay** _Obj2)
	{
		*(long*)@new(8uL, anh(_Obj)) = *(long*)ani(_Obj2);
	}

	/// <summary>
	/// Converts a count to bytes at 32 per element. 576460752303423487 is 2^59 - 1, the largest
	/// count with count * 32 still below 2^64. Example: a count of 4 gives 128.
	/// </summary>
	internal static ulong als(ulong _Count)
	{
		bool flag = true;
		if (_Count > 576460752303423487uL)
		{
			ayg();
		}
		ulong result = _Count * 32uL;
		return result;
	}

	internal unsafe static void alt(std.r* _First, std.r* _Last)
	{
	}

	/// <summary>
	/// Copies the float pointed to by _Val2 into the first 4 bytes of b through amy, then returns
	/// b.
	/// </summary>
	internal unsafe static std.bn* alx(std.bn* b, std._Zero_then_variadic_args_t _unnamed_arg1, std._Zero_then_variadic_args_t* A_2, float* _Val2)
	{
		amy((std.bs*)b, *alo(A_2), ann(_Val2));
		return b;
	}

	internal unsafe static std.r* alz(std.r** _It)
	{
		std.r* result = *(long*)_It;
		return result;
	}

	/// <summary>
	/// Runs the allocator-part construction through amz (which returns b unchanged), then amp on
	/// the list view.
	/// </summary>
	internal unsafe static std.bl* amb(std.bl* b, std._One_then_variadic_args_t _unnamed_arg1, std.bd* _Val1)
	{
		amz((std.bg*)b, anj(_Val1));
		amp((std.bj*)b);
		return b;
	}

	/// <summary>
	/// Converts a count to bytes at 8 per element. 2305843009213693951 is 2^61 - 1, so the product
	/// stays below 2^64. Example: a count of 5 gives 40.
	/// </summary>
	internal static ulong amc(ulong _Count)
	{
		bool flag = true;
		if (_Count > 2305843009213693951uL)
		{
			ayg();
		}
		ulong result = _Count * 8uL;
		return result;
	}

	internal unsafe static void amd(std.bi** _Obj, std.bi** _Obj2)
	{
		*(long*)@new(8uL, anq(_Obj)) = *(long*)anr(_Obj2);
	}

	internal unsafe static ExcelConfiguration.ColumnId* amj(std.ah* _Val)
	{
		ExcelConfiguration.ColumnId* result = (ExcelConfiguration.ColumnId*)_Val;
		return result;
	}

	/// <summary>
	/// Releases _Count 40-byte elements, matching the size used by akj and akb.
	/// </summary>
	internal unsafe static void amn(std.ao* _Al, std.ay* _Ptr, ulong _Count)
	{
		azm(_Ptr, _Count * 40);
	}

	internal unsafe static std.ao* amo(std.ao* b)
	{
		return b;
	}

	internal unsafe static void amq(std.bg* _Al, std.bi* _Ptr, ulong _Count)
	{
		azm(_Ptr, _Count * 32);
	}

	internal unsafe static void amr(std.br* b)
	{
		ams((std.bq*)b);
	}

	internal unsafe static std.ao* chr(std.ai* b)
	{
		std.ao* result = chs((std.at*)b);
		return result;
	}

	/// <summary>
	/// Returns the same limit that akb checks, so a request for this maximum count still passes
	/// akb's guard.
	/// </summary>
	internal unsafe static ulong amw(std.ao* _Unnamed_0)
	{
		ulong result = 461168601842738790uL;
		return result;
	}

	internal unsafe static void amx(std.ao* b, std.ay* _Ptr, ulong _Count)
	{
		azm(_Ptr, _Count * 40);
	}

	internal unsafe static std.ao* chs(std.at* b)
	{
		std.ao* result = (std.ao*)b;
		return result;
	}

	/// <summary>
	/// Writes the pointed-to float into the first 4 bytes of b, so the object's leading field holds
	/// the value.
	/// </summary>
	internal unsafe static std.bs* amy(std.bs* b, std._Zero_then_variadic_args_t _unnamed_arg1, float* A_2)
	{
		*(float*)b = *ann(A_2);
		return b;
	}

	internal unsafe static std.bg* amz(std.bg* b, std.bd* _Unnamed_0)
	{
		return b;
	}

	/// <summary>
	/// Exchange step: it reads the old pointer from _Storage, stores the new pointer there, and
	/// returns the old one. anu does the same with an untyped new value.
	/// </summary>
	internal unsafe static std.ay* ana(std.ay** _Storage, std.ay** _New_storage)
	{
		std.ay* result;
		result = *(long*)_Storage;
		*(long*)_Storage = *(long*)_New_storage;
		return result;
	}

	internal unsafe static void anc(std.ay** _Obj)
	{
	}

	internal unsafe static std.ah* anf(std.ah* _Arg)
	{
		std.ah* result = _Arg;
		return result;
	}

	internal unsafe static std.ay** anh(std.ay** _Val)
	{
		std.ay** result = _Val;
		return result;
	}

	internal unsafe static std.ay** ani(std.ay** _Arg)
	{
		std.ay** result = _Arg;
		return result;
	}

	internal unsafe static std.bd* anj(std.bd* _Arg)
	{
		std.bd* result = _Arg;
		return result;
	}

	internal unsafe static std.be* ank(std.be* b, std._One_then_variadic_args_t _unnamed_arg1, std.bd* _Val1)
	{
		aoh((std.bf*)b, anj(_Val1));
		aob((std.bv*)b);
		return b;
	}

	internal unsafe static void anm(std.bi** _Obj)
	{
	}

	internal unsafe static float* ann(float* _Arg)
	{
		float* result = _Arg;
		return result;
	}

	internal unsafe static void ano(std.r** _First, std.r** _Last)
	{
	}

	internal unsafe static std.bi** anq(std.bi** _Val)
	{
		std.bi** result = _Val;
		return result;
	}

	internal unsafe static std.bi** anr(std.bi** _Arg)
	{
		std.bi** result = _Arg;
		return result;
	}

	internal unsafe static std.ah* ans(std.ah* _Val)
	{
		std.ah* result = _Val;
		return result;
	}

	internal unsafe static void ant(std.ao* _Unnamed_0, std.ah* _Ptr)
	{
	}

	internal unsafe static std.ay* anu(std.ay** _Storage, void** _New_storage)
	{
		std.ay* result;
		result = *(long*)_Storage;
		*(long*)_Storage = *(long*)_New_storage;
		return result;
	}

	/// <summary>
	/// Same layout as alc: the node pointer goes in the first 8 bytes, and the list argument goes
	/// to the empty awn.
	/// </summary>
	internal unsafe static std.bu* anx(std.bu* b, std.ay* _Pnode, std.an* _Plist)
	{
		*(long*)b = _Pnode;
		awn((std._Iterator_base0*)b, _Plist);
		return b;
	}

	/// <summary>
	/// Strict less-than on the leading int of each ColumnId. It is true only when left &lt; right,
	/// so equal ids give false both ways. Example: 3 vs 5 gives true, 5 vs 3 gives false, 4 vs 4
	/// gives false.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool anz(std.ap* b, ExcelConfiguration.ColumnId* _Left, ExcelConfiguration.ColumnId* _Right)
	{
		int num;
		if (*(int*)_Left >= *(int*)_Right)
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		bool result = num != 0;
		return result;
	}

	internal unsafe static std.an* chq(std.ai* b)
	{
		std.an* result = aor((std.an*)b);
		return result;
	}

	internal unsafe static std.ap* aoa(std.ai* b)
	{
		std.ap* result = aoe((std.ax*)b);
		return result;
	}

	internal unsafe static std.ap* aoe(std.ax* b)
	{
		std.ap* result = (std.ap*)b;
		return result;
	}

	internal unsafe static std.bf* aoh(std.bf* b, std.bd* _Unnamed_0)
	{
		return b;
	}

	internal unsafe static ExcelConfiguration.ColumnId* aoi(std.ah* _Val)
	{
		ExcelConfiguration.ColumnId* result = (ExcelConfiguration.ColumnId*)_Val;
		return result;
	}

	internal unsafe static void aom(std.ay** _Obj, std.ay** _Obj2)
	{
		*(long*)@new(8uL, anh(_Obj)) = *(long*)aos(_Obj2);
	}

	internal unsafe static std.bx* aon(std.bx* _Val)
	{
		std.bx* result = _Val;
		return result;
	}

	internal unsafe static void aoo(std.bg* _Unnamed_0, std.bx* _Ptr)
	{
	}

	internal unsafe static std.r* aop(std.r* _Arg)
	{
		std.r* result = _Arg;
		return result;
	}

	internal unsafe static std.an* aor(std.an* _Val)
	{
		std.an* result = _Val;
		return result;
	}

	internal unsafe static std.ay** aos(std.ay** _Arg)
	{
		std.ay** result = _Arg;
		return result;
	}

	internal unsafe static std.r* aot(std.r* _Val)
	{
		std.r* result = _Val;
		return result;
	}

	internal unsafe static void awn(std._Iterator_base0* b, void* A_1)
	{
	}

	internal unsafe static std.au* awo(std.au* _Arg)
	{
		std.au* result = _Arg;
		return result;
	}

	internal unsafe static std.dd* awr(std.dd* b, std._One_then_variadic_args_t _unnamed_arg1, std.au* _Val1)
	{
		awo(_Val1);
		awq((std.aw*)b);
		return b;
	}

	internal unsafe static std.au* aws(std.au* _Arg)
	{
		std.au* result = _Arg;
		return result;
	}

	internal unsafe static std.aw* awt(std.aw* _Val)
	{
		std.aw* result = _Val;
		return result;
	}

	internal unsafe static std.aw* awu(std.aw* _Val)
	{
		std.aw* result = _Val;
		return result;
	}

	/// <summary>
	/// Runs awv from _Right into b, then aww on _Right alone. The second step acts on the source
	/// only after the first has read it.
	/// </summary>
	internal unsafe static void awx(std.am* b, std.am* _Right)
	{
		std.aw* left = (std.aw*)b;
		std.aw* right = (std.aw*)_Right;
		awv(b, _Right);
		aww(_Right);
	}

	internal unsafe static void awz(std.aw._Bxty* b)
	{
	}

	internal unsafe static void axa(std.aw* b)
	{
		awz((std.aw._Bxty*)b);
	}

	internal unsafe static void axb(std.dd* b)
	{
		axa((std.aw*)b);
	}

	internal unsafe static std.au* axd(std.dd* b)
	{
		std.au* result = (std.au*)b;
		return result;
	}

	internal unsafe static std.au* axe(std.am* b)
	{
		std.au* result = axd((std.dd*)b);
		return result;
	}

	internal unsafe static void axf(char** _Obj)
	{
	}

	internal unsafe static void axg(std.aw* b)
	{
	}

	/// <summary>
	/// Releases _Count characters as _Count * 2 bytes, since a C# char is 2 bytes wide.
	/// </summary>
	internal unsafe static void axh(std.au* b, char* _Ptr, ulong _Count)
	{
		azm(_Ptr, _Count * 2);
	}

	/// <summary>
	/// Releases capacity + 1 characters, one more than the stated capacity, in the same way that
	/// ayn allocates one extra.
	/// </summary>
	internal unsafe static void axi(std.au* _Al, char* _Old_ptr, ulong _Capacity)
	{
		axh(_Al, _Old_ptr, _Capacity + 1);
	}

	internal unsafe static void axj(char* _Left, char* _Right)
	{
		*(ushort*)_Left = *(ushort*)_Right;
	}

	internal unsafe static void delete(void* __unnamed000, void* A_1, d.__clr_placement_new_t A_2)
	{
	}

	internal static ulong axm(ulong _Len)
	{
		return _Len;
	}

	internal unsafe static std.ar* axn(std.ar* b)
	{
		return b;
	}

	internal unsafe static std.bm* axo(std.bm* b, std._Zero_then_variadic_args_t A_1)
	{
		axn((std.ar*)b);
		ayu((std.av*)b);
		return b;
	}

	internal unsafe static std._Fake_proxy_ptr_impl* axq(std._Fake_proxy_ptr_impl* b, std._Fake_allocator* A_1, std._Container_base0* A_2)
	{
		return b;
	}

	internal unsafe static ulong axs(std.ar* _Unnamed_0)
	{
		ulong result = ulong.MaxValue;
		return result;
	}

	internal unsafe static std.ar* axt(std.bm* b)
	{
		std.ar* result = (std.ar*)b;
		return result;
	}

	internal unsafe static std.ar* axu(std.v* b)
	{
		std.ar* result = axt((std.bm*)b);
		return result;
	}

	/// <summary>
	/// Returns a pointer to the larger of the two unsigned values. On a tie it returns _Left.
	/// Example: 7 and 7 returns _Left; 3 and 9 returns _Right.
	/// </summary>
	internal unsafe static ulong* axv(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if ((ulong)(*(long*)_Left) >= (ulong)(*(long*)_Right))
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	/// <summary>
	/// Returns a pointer to the smaller of the two unsigned values. On a tie it returns _Left,
	/// because the test is _Right &gt;= _Left. Example: 9 and 2 returns _Right.
	/// </summary>
	internal unsafe static ulong* axw(ulong* _Left, ulong* _Right)
	{
		ulong* result;
		if ((ulong)(*(long*)_Right) >= (ulong)(*(long*)_Left))
		{
			result = _Left;
		}
		else
		{
			result = _Right;
		}
		return result;
	}

	internal static long axx()
	{
		long result = long.MaxValue;
		return result;
	}

	internal unsafe static void ayc(std.bad_array_new_length* b)
	{
		aye((std.bad_alloc*)b);
	}

	internal unsafe static void aye(std.bad_alloc* b)
	{
		azv((std.exception*)b);
	}

	internal unsafe static void* ayi(ulong _Bytes)
	{
		void* result = @new(_Bytes);
		return result;
	}

	/// <summary>
	/// Chooses the allocation path by size: 4096 bytes and up go to ayh, any smaller non-zero size
	/// goes to ayi, and zero returns null without allocating. Example: 40 bytes goes through ayi;
	/// 8192 bytes goes through ayh.
	/// </summary>
	internal unsafe static void* ayj(ulong _Bytes)
	{
		void* result;
		if (_Bytes >= 4096uL)
		{
			result = ayh(_Bytes);
		}
		else if (_Bytes != 0L)
		{
			result = ayi(_Bytes);
		}
		else
		{
			result = null;
		}
		return result;
	}

	internal static ulong ayk(ulong _Count)
	{
		bool flag = false;
		return _Count;
	}

	/// <summary>
	/// Allocates _Count one-byte elements. ayk returns the count unchanged, so the byte count
	/// equals the element count.
	/// </summary>
	internal unsafe static sbyte* ayl(std.ar* _Al, ulong _Count)
	{
		sbyte* result = (sbyte*)ayj(ayk(_Count));
		return result;
	}

	internal unsafe static sbyte* aym(std.ar* _Al, ulong* _Count)
	{
		sbyte* result = ayl(_Al, (ulong)(*(long*)_Count));
		return result;
	}

	/// <summary>
	/// Raises the capacity by one, allocates that many bytes, and then restores the original
	/// capacity. Example: a capacity of 15 allocates 16 bytes and leaves *_Capacity at 15. azo
	/// releases with the same +1.
	/// </summary>
	internal unsafe static sbyte* ayn(std.ar* _Al, ulong* _Capacity)
	{
		*(long*)_Capacity += 1L;
		sbyte* result;
		sbyte* ptr = aym(_Al, _Capacity);
		*(long*)_Capacity -= 1L;
		result = ptr;
		return result;
	}

	internal unsafe static sbyte** ayo(sbyte** _Arg)
	{
		sbyte** result = _Arg;
		return result;
	}

	internal unsafe static void ayp(sbyte** _Obj, sbyte** _Obj2)
	{
		*(long*)@new(8uL, azb(_Obj)) = *(long*)ayo(_Obj2);
	}

	internal unsafe static void ayq(std._Fake_proxy_ptr_impl* b)
	{
	}

	internal unsafe static void* @new(ulong _unnamed_arg0, void* _Where, d.__clr_placement_new_t _unnamed_arg2)
	{
		void* result = _Where;
		return result;
	}

	internal unsafe static std.ar* ays(std.ar* _Arg)
	{
		std.ar* result = _Arg;
		return result;
	}

	internal unsafe static std.bm* ayv(std.bm* b, std._One_then_variadic_args_t _unnamed_arg1, std.ar* _Val1)
	{
		ays(_Val1);
		ayu((std.av*)b);
		return b;
	}

	internal unsafe static std.ar* ayw(std.ar* _Arg)
	{
		std.ar* result = _Arg;
		return result;
	}

	internal unsafe static void ayx(std._Container_base0* b, std._Fake_allocator* A_1)
	{
	}

	internal unsafe static std.av* ayy(std.av* _Val)
	{
		std.av* result = _Val;
		return result;
	}

	internal unsafe static std.av* ayz(std.av* _Val)
	{
		std.av* result = _Val;
		return result;
	}

	internal unsafe static void* @new(ulong _Size, void* _Where)
	{
		void* result = _Where;
		return result;
	}

	internal unsafe static sbyte** azb(sbyte** _Val)
	{
		sbyte** result = _Val;
		return result;
	}

	/// <summary>
	/// Runs aza from _Right into b, then azd on _Right. The same source-then-reset order is used by
	/// awx.
	/// </summary>
	internal unsafe static void aze(std.v* b, std.v* _Right)
	{
		std.av* left = (std.av*)b;
		std.av* right = (std.av*)_Right;
		aza(b, _Right);
		azd(_Right);
	}

	internal unsafe static void azf(std.av._Bxty* b)
	{
	}

	internal unsafe static void azg(std.av* b)
	{
		azf((std.av._Bxty*)b);
	}

	internal unsafe static void azh(std.bm* b)
	{
		azg((std.av*)b);
	}

	internal unsafe static void azi(std._Container_base0* b)
	{
	}

	internal unsafe static std.ar* cht(std.bm* b)
	{
		std.ar* result = (std.ar*)b;
		return result;
	}

	internal unsafe static std.ar* chu(std.v* b)
	{
		std.ar* result = cht((std.bm*)b);
		return result;
	}

	internal unsafe static void azj(sbyte** _Obj)
	{
	}

	internal unsafe static void azk(std.av* b)
	{
	}

	internal unsafe static void azn(std.ar* b, sbyte* _Ptr, ulong _Count)
	{
		azm(_Ptr, _Count);
	}

	/// <summary>
	/// Releases capacity + 1 bytes, matching the extra byte that ayn allocates.
	/// </summary>
	internal unsafe static void azo(std.ar* _Al, sbyte* _Old_ptr, ulong _Capacity)
	{
		azn(_Al, _Old_ptr, _Capacity + 1);
	}

	internal unsafe static void azp(sbyte* _Left, sbyte* _Right)
	{
		*_Left = *_Right;
	}

	internal unsafe static sbyte* azt(sbyte* _Ptr)
	{
		sbyte* result = _Ptr;
		return result;
	}

	/// <summary>
	/// When azs reports true, the data lives at the pointer stored in the object's first 8 bytes.
	/// Otherwise the object's own address is returned as the data pointer. chv repeats this logic.
	/// </summary>
	internal unsafe static sbyte* azu(std.av* b)
	{
		sbyte* ptr = (sbyte*)b;
		if (azs(b))
		{
			ptr = azt(*(long*)b);
		}
		sbyte* result = ptr;
		return result;
	}

	internal unsafe static std.ds* azx(std.ds* b)
	{
		bab((std.dt*)b);
		std.ds* result = b;
		return result;
	}

	internal unsafe static H_Vertex* azy(std.ds* b)
	{
		H_Vertex* result = bac((std.dt*)b);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool azz(std.dt* b, std.dt* _Right)
	{
		int num;
		if (!baa(b, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		bool result = num != 0;
		return result;
	}

	/// <summary>
	/// Compares the stored addresses held in the first 8 bytes of each iterator. bad has an empty
	/// body, so only the address comparison decides the result.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool baa(std.dt* b, std.dt* _Right)
	{
		bad(b, _Right);
		int num;
		if (*(long*)b == *(long*)_Right)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		bool result = num != 0;
		return result;
	}

	/// <summary>
	/// Advances the iterator's stored address by 112 bytes and returns the same iterator. bac then
	/// reads that address back as an H_Vertex pointer.
	/// </summary>
	internal unsafe static std.dt* bab(std.dt* b)
	{
		*(long*)b = *(long*)b + 112L;
		std.dt* result = b;
		return result;
	}

	internal unsafe static H_Vertex* bac(std.dt* b)
	{
		H_Vertex* result = *(long*)b;
		return result;
	}

	internal unsafe static void bad(std.dt* b, std.dt* _Right)
	{
	}

	internal unsafe static void bao(AluGlobalImpl* b, H_Construction* m_Construction, [MarshalAs(UnmanagedType.U1)] bool includeHandleHeight, [MarshalAs(UnmanagedType.U1)] bool includeOpeningWidth, [MarshalAs(UnmanagedType.U1)] bool includeTotalOpeningWidth, [MarshalAs(UnmanagedType.U1)] bool includeOpeningHeight, [MarshalAs(UnmanagedType.U1)] bool includeFloorHeight, std.ea* table)
	{
	}

	internal unsafe static void bcw(Alu_InstanceCreatorImpl* b)
	{
		bam((IInstanceCreator*)b);
	}

	internal unsafe static void bcy(H_GlobalSawImpl* b)
	{
	}

	internal unsafe static void bdb(InstanceCreatorForHSawImpl* b)
	{
		bck((IInstanceCreatorForHSaw*)b);
	}

	/// <summary>
	/// Splits a code at its first "/", or at its first "," only when there is no "/". The text
	/// before the separator becomes Prefix and the rest becomes SubCode. Examples: "AB/12" gives
	/// "AB" and "12"; "A/B,C" gives "A" and "B,C"; "AB/" gives "AB" and ""; "AB12" gives "" and
	/// "AB12".
	/// </summary>
	internal static void bdd(string ACode, ref string Prefix, ref string SubCode)
	{
		int num = ACode.IndexOf("/");
		string text = "";
		if (num > -1)
		{
			text = "/";
		}
		else
		{
			num = ACode.IndexOf(",");
			if (num > -1)
			{
				text = ",";
			}
		}
		if (num > -1)
		{
			Prefix = ACode.Substring(0, num);
			if (num + 1 > ACode.Length)
			{
				SubCode = "";
			}
			else
			{
				SubCode = ACode.Substring(num + 1, (ACode.Length - num - 1));
			}
		}
		else
		{
			Prefix = "";
			SubCode = ACode;
		}
	}

	/// <summary>
	/// Returns the stored pointer and zeroes the field, so a later bdf or bdg on the same object
	/// sees 0 rather than the handed-out buffer.
	/// </summary>
	internal unsafe static sbyte* bde(msclr.interop.details.dy* b)
	{
		sbyte* result;
		sbyte* data = *(long*)b;
		*(long*)b = 0L;
		result = data;
		return result;
	}

	internal unsafe static sbyte* bdf(msclr.interop.details.dy* b)
	{
		sbyte* result = *(long*)b;
		return result;
	}

	internal unsafe static void bdg(msclr.interop.details.dy* b)
	{
		btj(*(long*)b);
	}

	/// <summary>
	/// Allocates _size bytes through bus and stores the address in the object's first 8 bytes,
	/// replacing any earlier value without releasing it.
	/// </summary>
	internal unsafe static msclr.interop.details.dy* bdh(msclr.interop.details.dy* b, ulong _size)
	{
		sbyte* data = (sbyte*)bus(_size);
		*(long*)b = data;
		return b;
	}

	/// <summary>
	/// When _Right is the same object as b, it returns at once. Otherwise it runs azq on b, then
	/// bdx on the allocator views, and then aze to move _Right's contents into b. Skipping the
	/// same-object case keeps aze from acting with b as both target and source.
	/// </summary>
	internal unsafe static std.v* chw(std.v* b, std.v* _Right)
	{
		std.v* result;
		if ((nint)b == (nint)bdw(_Right))
		{
			result = b;
		}
		else
		{
			std.ar* left = chu(b);
			std.ar* right = chu(_Right);
			std._Pocma_values @as = default(std._Pocma_values);
			azq(b);
			bdx(left, right);
			aze(b, _Right);
			result = b;
		}
		return result;
	}

	/// <summary>
	/// Uses memmove, so the source and destination ranges may overlap. It returns the destination.
	/// </summary>
	internal unsafe static sbyte* bdl(sbyte* _First1, sbyte* _First2, ulong count)
	{
		memmove(_First1, _First2, count);
		sbyte* result = _First1;
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bdm(std.v* _Left, sbyte* _Right)
	{
		bool result = bef(_Left, _Right);
		return result;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool bdt(std.v* _Left, sbyte* _Right)
	{
		int num;
		if (!bdm(_Left, _Right))
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		bool result = num != 0;
		return result;
	}

	internal unsafe static std.v* bdu(std.v* _Val)
	{
		std.v* result = _Val;
		return result;
	}

	internal unsafe static void bdv(std.ar* _Left, std.ar* _Unnamed_1)
	{
	}

	internal unsafe static std.v* bdw(std.v* _Val)
	{
		std.v* result = _Val;
		return result;
	}

	internal unsafe static void bdx(std.ar* _Left, std.ar* _Right)
	{
		ayw(_Right);
	}

	/// <summary>
	/// True only when the lengths match and beh returns 0. Because of short-circuit evaluation, beh
	/// is not called when the lengths differ. Example: lengths 3 and 4 give false without comparing
	/// bytes.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal unsafe static bool beg(sbyte* _Left, ulong _Left_size, sbyte* _Right, ulong _Right_size)
	{
		int num;
		if (_Left_size == _Right_size && beh(_Left, _Right, _Left_size) == 0)
		{
			num = 1;
		}
		else
		{
			num = 0;
		}
		bool result = num != 0;
		return result;
	}

	internal unsafe static sbyte* chv(std.av* b)
	{
		sbyte* ptr = (sbyte*)b;
		if (azs(b))
		{
			ptr = azt(*(long*)b);
		}
		sbyte* result = ptr;
		return result;
	}

	internal unsafe static sbyte* bei(std.v* b)
	{
		sbyte* result = azu((std.av*)b);
		return result;
	}

	internal unsafe static KernelInitalizer* bej(KernelInitalizer* b)
	{
		return b;
	}

	internal unsafe static void bek(KernelInitalizer* b)
	{
	}

	internal unsafe static int bgb(AluGlobalImpl* b, sbyte* lpsz, int nLength)
	{
		int result = 1;
		return result;
	}

	/// <summary>
	/// Returns the fixed byte 205; the argument is not read.
	/// </summary>
	internal unsafe static byte bio(H_GlobalSawImpl* b)
	{
		byte result = 205;
		return result;
	}

	internal unsafe static ATL.CAtlReleaseManagedClassFactories* bjd(ATL.CAtlReleaseManagedClassFactories* b)
	{
		return b;
	}

	internal static void bjj(System.Exception innerException, System.Exception nestedException)
	{
		throw new c.ModuleLoadExceptionHandlerException("A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n", innerException, nestedException);
	}

	internal static void bjk(string errorMessage)
	{
		throw new c.ModuleLoadException(errorMessage);
	}

	internal static void bjk(string errorMessage, System.Exception innerException)
	{
		throw new c.ModuleLoadException(errorMessage, innerException);
	}

	internal static void bjl(System.EventHandler handler)
	{
		c.ModuleUninitializer._ModuleUninitializer.AddHandler(handler);
	}

	/// <summary>
	/// Returns true only when __scrt_native_dllmain_reason is neither 0 nor 1, which in the DllMain
	/// convention are process detach and process attach.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool __scrt_is_safe_for_managed_code()
	{
		uint num = __scrt_native_dllmain_reason;
		if (num != 0L && num != 1L)
		{
			return true;
		}
		return false;
	}

	[SecuritySafeCritical]
	internal unsafe static int bjp(void* cookie)
	{
		System.GC.KeepAlive((object)int.MaxValue);
		int result = 0;
		return result;
	}

	/// <summary>
	/// Reduces to (bjq() and not agh) or (bjr() and not agn and the native start-up state is
	/// uninitialized). Example: when bjq() is true and agh is false, the result is true whatever
	/// the second clause gives.
	/// </summary>
	[SecuritySafeCritical]
	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bjs()
	{
		int num;
		if ((!bjq() || agh) && (!bjr() || agn || __scrt_current_native_startup_state != __scrt_native_startup_state.uninitialized))
		{
			num = 0;
		}
		else
		{
			num = 1;
		}
		return (byte)num != 0;
	}

	[return: MarshalAs(UnmanagedType.U1)]
	internal static bool bjt()
	{
		return agf;
	}

	/// <summary>
	/// bjv through bkb each reset one module-state field to zero, false or Progress.Nothing_0.
	/// </summary>
	internal static void bjv()
	{
		agj = 0;
	}

	internal static void bjw()
	{
		aga = 0;
	}

	internal static void bjx()
	{
		agl = false;
	}

	internal static void bjy()
	{
		agm = c.Progress.Nothing_0;
	}

	internal static void bjz()
	{
		agc = c.Progress.Nothing_0;
	}

	internal static void bka()
	{
		ago = c.Progress.Nothing_0;
	}

	internal static void bkb()
	{
		age = c.Progress.Nothing_0;
	}

	/// <summary>
	/// Passes the failure message to bks before calling bju, so the message is set before the step
	/// it describes.
	/// </summary>
	[SecuritySafeCritical]
	internal unsafe static void bkd(c.LanguageSupport* b)
	{
		bks((ef*)b, "The C++ module failed to load while attempting to initialize the default appdomain.\n");
		bju();
	}

	/// <summary>
	/// Sets the unload-registration failure message through bks, then registers bkm with the module
	/// uninitializer through bjl.
	/// </summary>
	[SecurityCritical]
	[DebuggerStepThrough]
	internal unsafe static void bkh(c.LanguageSupport* b)
	{
		bks((ef*)b, "The C++ module failed to load during registration for the unload events.\n");
		bjl(new System.EventHandler(bkm));
	}

	[SecurityCritical]
	internal static void bkj()
	{
		_app_exit_callback();
	}

	/// <summary>
	/// Runs the exit callback and clears agh. When agk is set, it also calls _cexit, returns the
	/// native start-up state to uninitialized and clears agk. It then clears agn. These are the
	/// same fields that bjs tests, so the conditions bjs reads are reset here.
	/// </summary>
	[SecurityCritical]
	internal unsafe static int bkk(void* cookie)
	{
		_exit_callback();
		agh = false;
		if (agk)
		{
			_cexit();
			__scrt_current_native_startup_state = __scrt_native_startup_state.uninitialized;
			agk = false;
		}
		agn = false;
		return 0;
	}
}
