/*
 * Static helpers that work on native memory through raw pointers, mostly treating the first 8
 * bytes of `self` as a stored pointer or handle. The allocators turn an element count into a byte
 * size. They reject counts whose size would overflow by calling grt, send blocks of 4096 bytes or
 * more to gru and smaller ones to @new, and return null for zero. The forwarding wrappers pass
 * `self` on to another routine. The GCHandle members turn a stored 64-bit handle back into a
 * managed object, copy it or free it. The search helpers scan byte and int ranges, and a few
 * members map codes to colours, digits or mode bits.
 */
#pragma warning disable 0105
using std;using boost;using msclr.interop;
#pragma warning restore 0105
internal unsafe partial class Module1 {
internal static void gol(std.di* self){goq(self);}
/// <summary>
/// Passes the 64-bit value held in the first field of `self` to kqn, not the address of `self`.
/// </summary>
internal static void gom(msclr.interop.details.dj* self){kqn(*(long*)self);}
/// <summary>
/// The value goes to the search as a byte, so raw byte patterns are compared.
/// </summary>
internal static sbyte* gpd(sbyte* _First,sbyte* _Last,sbyte *_Val){sbyte value=*_Val;return (sbyte.MinValue<=value&&value<=sbyte.MaxValue)?(sbyte*)__std_find_trivial_1((void*)_First,(void*)_Last,(byte)value):_Last;}
internal static std.dh* gpl(std.dq* self,ulong _Count){if(_Count>288230376151711743ul)grt();ulong size=_Count*64ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.dh*)buffer;}
/// <summary>
/// The same scheme with 32-byte elements. 128 elements give exactly 4096 bytes, the smallest size
/// routed to gru.
/// </summary>
internal static std.da* gpo(std.dt* self,ulong _Count){if(_Count>576460752303423487ul)grt();ulong size=_Count*32ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.da*)buffer;}
/// <summary>
/// 8-byte elements, so the limit is the ulong maximum divided by 8.
/// </summary>
internal static std.cv* gpw(std.ft* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.cv*)buffer;}
internal static void gpx(std.fv* self){}
/// <summary>
/// gqa runs on the block held in the first field before that block is freed as 32 bytes. Reversing
/// the two calls would hand gqa freed memory.
/// </summary>
internal static void gqb(std.fs* self){gqa((std.fq*)self,*(long*)self);delete(*(long*)self,32ul);}
internal static void gqc(std.fs* self){gqb(self);}
internal static void gqe(std.fu* self){gqd(self);}
/// <summary>
/// Copies only the first 8 bytes of `self` into `result` and returns `result`, so the caller can
/// chain it.
/// </summary>
internal static std.bq* gql(std.db* self,std.bq* result){*(long*)result=*(long*)self;return result;}
/// <summary>
/// Stores the element pointer as the iterator's only field.
/// </summary>
internal static std.cj* gqm(std.cj* self,std.da* _Parg,std._Container_base0* _Pvector){*(long*)self=(long)_Parg;return self;}
internal static void gqq(std.db* self){gqp(self);}
/// <summary>
/// The early return covers self-assignment. Without it, grd would clear `self`, which is also
/// `_Right`, before gqx copies from it.
/// </summary>
internal static std.da* gqt(std.da* self,std.da* _Right){ if (self==_Right)return self;{grd(self);}{gqx(self,_Right);}return self;}
internal static void grg(std.dp._Bxty* self){}
internal static void grh(std.gj* self){}
/// <summary>
/// Returns a fixed maximum equal to long.MaxValue, whatever `self` holds.
/// </summary>
internal static ulong grl(std.da* self){return 9223372036854775807ul;}
/// <summary>
/// Adds one slot to the requested capacity, allocates that many bytes, then takes the slot away
/// again. For example, a capacity of 15 allocates 16 bytes and leaves `*_Capacity` at 15 for the
/// caller.
/// </summary>
internal static sbyte* grv(std.gf* _Al,ulong* _Capacity){*_Capacity=*_Capacity+1;ulong count=*_Capacity;void* buffer;if(count>=4096ul)buffer=gru(count);else if(count!=0ul)buffer=@new(count);else buffer=null;*_Capacity=*_Capacity-1;return(sbyte*)buffer;}
internal static void gsc(CObject* self){}
internal static void gsd(void* p){delete(p);}
/// <summary>
/// Registers gsh with _atexit_m so that it runs at process exit.
/// </summary>
static internal void gsg(){_atexit_m((delegate*<void>)(&gsh));}
/// <summary>
/// Passes the same address to gum twice, viewed as two different types.
/// </summary>
internal static void gth(std.il* self){gum((std.kl*)self,(std.km*)self);}
internal static void gti(std.jn* self){gtp(self);}
internal static void gtm(std.gh* self){}
internal static void gtn(std.ki* self){gtu(self);}
internal static void gts(std.gi._Bxty* self){}
/// <summary>
/// Keeps only the node pointer in the iterator's first field.
/// </summary>
internal static std.cc* gtt(std.cc* self,std.ks* _Pnode,std.kt* _Plist){*(long*)self=(long)_Pnode;return self;}
internal static std.ld* gtv(std.lc* self,ulong _Count){if(_Count>384307168202282325ul)grt();ulong size=_Count*48ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.ld*)buffer;}
/// <summary>
/// 40-byte elements. 103 elements need 4120 bytes and go to gru.
/// </summary>
internal static std.ln* gvd(std.km* self,ulong _Count){if(_Count>461168601842738790ul)grt();ulong size=_Count*40ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.ln*)buffer;}
/// <summary>
/// Fixed maximum, one less than long.MaxValue.
/// </summary>
internal static ulong gvf(std.dm* self){return 9223372036854775806ul;}
internal static void gvk(std.lx* self){gvn((std.ly*)self);}
internal static void gvm(std.ma* self){gvn((std.ly*)self);}
/// <summary>
/// 2-byte chars. The limit keeps twice the count within a ulong, and 2048 chars reach the 4096-byte
/// gru threshold.
/// </summary>
internal static char* gvu(std.gg* self,ulong _Count){if(_Count>9223372036854775807ul)grt();ulong size=_Count*2ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(char *)buffer;}
/// <summary>
/// Placement delete for the `g` tag. There is nothing to free, so it returns at once.
/// </summary>
internal static void delete(void* ptr,void* place,g.__clr_placement_new_t tag){return;}
/// <summary>
/// Matching is exact and case-sensitive, and the leading spaces are part of the codes. So "-CX"
/// yields LightGreen, while "X" without its space, or "cx", falls through to Black. A null `side`
/// throws NullReferenceException on the first Equals call.
/// </summary>
internal static System.Drawing.Color ColorOfSide(string side){ if (side.Equals("--"))return System.Drawing.Color.Gray;if (side.Equals(" X"))return System.Drawing.Color.Blue;if (side.Equals("-X"))return System.Drawing.Color.SpringGreen;if (side.Equals(" Y"))return System.Drawing.Color.Violet;if (side.Equals("-Y"))return System.Drawing.Color.Orange;if (side.Equals(" Z"))return System.Drawing.Color.Red;if (side.Equals("-Z"))return System.Drawing.Color.Yellow;if (side.Equals("CX"))return System.Drawing.Color.LightBlue;if (side.Equals("-CX"))return System.Drawing.Color.LightGreen;if (side.Equals("CY"))return System.Drawing.Color.LightPink;if (side.Equals("-CY"))return System.Drawing.Color.LightSalmon;if (side.Equals("CZ"))return System.Drawing.Color.LightPink;if (side.Equals("-CZ"))return System.Drawing.Color.LightPink;return System.Drawing.Color.Black;}
internal static void gxa(PermanentData**_First,PermanentData**_Last,std.qo* _Al){}
internal static std.qi* gxi(std.qn* self,ulong _Count){if(_Count>329406144173384850ul)grt();ulong size=_Count*56ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.qi*)buffer;}
internal static void gxj(std.qw* self){gxl((std.qt*)self);}
internal static void gxk(std.qx* self){gxm((std.qv*)self);}
internal static void gxz(std.rf* self){gyd(self);}
/// <summary>
/// 128-byte elements, so 32 elements already reach gru.
/// </summary>
internal static std.ql* gye(std.qm* self,ulong _Count){if(_Count>144115188075855871ul)grt();ulong size=_Count*128ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.ql*)buffer;}
/// <summary>
/// Allocates an array of PermanentData pointers, 8 bytes per slot.
/// </summary>
internal static PermanentData**gyk(std.qo* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return (PermanentData**)buffer;}
internal static std.qd* gyp(std.rg* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.qd*)buffer;}
internal static void gys(std.ri* self){}
/// <summary>
/// Reads the handle stored in the first field and returns its target, cast to the expected model
/// type. A zero field makes GCHandle.FromIntPtr throw InvalidOperationException, and a target of
/// another type makes the cast throw InvalidCastException.
/// </summary>
[System.Security.SecuritySafeCritical]
internal static HDialogsDataModels.HN_GlassTableInitialData gyx(rk* self){return (HDialogsDataModels.HN_GlassTableInitialData)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;}
/// <summary>
/// Frees the handle, then zeroes the field, so a later read fails on a zero handle instead of using
/// a freed one.
/// </summary>
[System.Security.SecurityCritical][System.Diagnostics.DebuggerStepThrough]
internal static void gyy(rk* self){ System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();*(long*)self=0L;}
[System.Security.SecuritySafeCritical]
internal static HDialogsDataModels.BRANEREN_GlassTableModel gyz(rj* self){return (HDialogsDataModels.BRANEREN_GlassTableModel)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;}
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]
internal static void gza(rj* self){ System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();*(long*)self=0L;}
/// <summary>
/// Allocates a new normal handle to the same target as `source`. `self` and `source` then hold
/// separate handles, each of which must be freed on its own.
/// </summary>
internal static rj* gzb(rj* self,rj* source){*(long*)self=(long)System.Runtime.InteropServices.GCHandle.ToIntPtr (System.Runtime.InteropServices.GCHandle.Alloc (System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)source)).Target));return self;}
internal static void delete(void* ptr,void* place,h.__clr_placement_new_t tag){return;}
internal static void gzj(std.sd* self){gzk(self);}
internal static void gzm(HG_PartsList_TableHeader**_First,HG_PartsList_TableHeader**_Last,std.se* _Al){}
internal static HG_PartsList_TableHeader**gzw(std.se* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return (HG_PartsList_TableHeader**)buffer;}
internal static void hay(boost.lh* self){hax(self);}
/// <summary>
/// Asks MultiByteToWideChar with code page 3 and a null output buffer only for the length. Counts
/// above int.MaxValue are rejected first, because the API takes an int. Five ASCII bytes give 5,
/// and the method returns 6 to leave room for a terminator. A zero count gives 0 without throwing
/// and returns 1.
/// </summary>
internal static ulong hbl(sbyte* _str,ulong _count){if(_count>2147483647ul)throw new System.ArgumentOutOfRangeException("Size of string exceeds INT_MAX.");ulong length=MultiByteToWideChar(3u,0u,_str,(int)_count,null,0);if(length==0ul&&_count!=0ul)throw new System.ArgumentException("Conversion from MultiByte to WideChar failed.  Please check the content of the string and/or locale settings.");return length+1ul;}
/// <summary>
/// Only a non-null stored selection is torn down: lfh runs first, then its 168-byte block is freed.
/// </summary>
internal static void hbo(std.su* self){H_DynamicSelection* selection=(H_DynamicSelection*)*(long*)self;if(selection!=null){lfh(selection);delete((void*)selection,168ul);}}
internal static void hbp(std.sz* self){hbz(self);}
internal static void hbr(std.ta* self){hcc(self);}
internal static void zenvoria(std.tc* self){hce(self);}
internal static void hbu(std.td* self){hch(self);}
internal static void hbw(std.te* self){hcj(self);}
internal static void hbx(std.tf* self){hcl(self);}
internal static void hby(msclr.interop.details.dk* self){kqn(*(long*)self);}
internal static std.sl* hct(std.tp* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.sl*)buffer;}
internal static std.sm* hcv(std.tr* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.sm*)buffer;}
internal static std.sn* hcx(std.tt* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.sn*)buffer;}
internal static std.tg* hcz(std.tq* self,ulong _Count){if(_Count>164703072086692425ul)grt();ulong size=_Count*112ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.tg*)buffer;}
internal static std.ti* hda(std.ts* self,ulong _Count){if(_Count>256204778801521550ul)grt();ulong size=_Count*72ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.ti*)buffer;}
internal static std.tl* hdb(std.tu* self,ulong _Count){if(_Count>329406144173384850ul)grt();ulong size=_Count*56ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.tl*)buffer;}
internal static void hdp(std.ud* self){}
internal static void hdq(std.ue* self){}
internal static void hdr(std.uf* self){}
/// <summary>
/// The new pointer is stored before the old one is destroyed, so `self` no longer refers to the old
/// selection while lfh and delete run on it.
/// </summary>
internal static void hdw(std.su* self,H_DynamicSelection* _Ptr){H_DynamicSelection* old=(H_DynamicSelection*)*(long*)self;*(long*)self=(long)_Ptr;if(old!=null){lfh(old);delete((void*)old,168ul);}}
/// <summary>
/// Each clear guard calls its cleanup only when its stored container pointer is non-zero, so a
/// guard set to 0 does nothing.
/// </summary>
internal static void hew(std.sq._Clear_guard* self){if(*(long*)self!=0)hfd((std.tw*)*(long*)self);}
internal static void hex(std.sr._Clear_guard* self){if(*(long*)self!=0)hbt((std.tb*)*(long*)self);}
internal static void hey(std.ss._Clear_guard* self){if(*(long*)self!=0)hbq((std.so*)*(long*)self);}
internal static void hez(std.tw._Clear_guard* self){if(*(long*)self!=0)hfc((std.ty*)*(long*)self);}
internal static std.so* hfb(std.uu* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.so*)buffer;}
/// <summary>
/// Passes the int as its unsigned 32-bit pattern to the 4-byte search.
/// </summary>
internal static int*hfm(int*_First,int*_Last,int*_Val){int value=*_Val;return (int.MinValue<=value&&value<=int.MaxValue)?(int*)__std_find_trivial_4((void*)_First,(void*)_Last,(uint)value):_Last;}
/// <summary>
/// The uint is handed to the 4-byte search unchanged, compared by raw 32-bit pattern.
/// </summary>
internal static int*hfn(int*_First,int*_Last,uint*_Val){uint value=*_Val;return (value>2147483647u&&2147483648u>value)?_Last:(int *)__std_find_trivial_4((void *) _First,(void *) _Last,value);}
internal static void hfw(std.uy* self){}
internal static void hfx(std.ut* self){hge(self);}
internal static void hfy(std.up* self){hgf(self);}
internal static void hgc(std.sx* self){hgh(self);}
internal static std.uo* hgg(std.uq* self,ulong _Count){if(_Count>329406144173384850ul)grt();ulong size=_Count*56ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.uo*)buffer;}
internal static void hgk(H_VariableChoice8Expression**_First,H_VariableChoice8Expression**_Last,std.uz* _Al){}
internal static H_VariableChoice8Expression**hgo(std.uz* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return (H_VariableChoice8Expression**)buffer;}
internal static void hgt(std.vf* self){hgu(self);}
/// <summary>
/// Reads the list of edge-list/int pairs from the handle in the first field, with the same
/// zero-handle and cast failures as the other GCHandle accessors.
/// </summary>
[System.Security.SecuritySafeCritical]
internal static System.Collections.Generic.List<System.Tuple<System.Collections.Generic.List<Kernel.dotnet.Wireframe.WireframeEdge>,int>> hhn(vk* self){return (System.Collections.Generic.List<System.Tuple<System.Collections.Generic.List<Kernel.dotnet.Wireframe.WireframeEdge>,int>>)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;}
/// <summary>
/// Frees the handle, then zeroes the field, as the other release helpers do.
/// </summary>
[System.Diagnostics.DebuggerStepThrough][System.Security.SecurityCritical]
internal static void hho(vk* self){ System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();*(long*)self=0L;}
[System.Security.SecuritySafeCritical]
internal static Framework3D.VirtualDatabase.Framework hhp(vj* self){return (Framework3D.VirtualDatabase.Framework)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;}
[System.Security.SecurityCritical][System.Diagnostics.DebuggerStepThrough]
internal static void hhq(vj* self){ System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();*(long*)self=0L;}
[System.Security.SecuritySafeCritical]
internal static Kernel.dotnet.wrapper.Framework3DStatic3D hhr(vi* self){return (Kernel.dotnet.wrapper.Framework3DStatic3D)System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Target;}
[System.Security.SecurityCritical][System.Diagnostics.DebuggerStepThrough]
internal static void hhs(vi* self){ System.Runtime.InteropServices.GCHandle.FromIntPtr(new System.IntPtr(*(long*)self)).Free();*(long*)self=0L;}
internal static void hhu(std.vl* self){hhv(self);}
internal static void hia(H_StaticReportData**_First,H_StaticReportData**_Last,std.vm* _Al){}
internal static H_StaticReportData**hih(std.vm* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return (H_StaticReportData**)buffer;}
/// <summary>
/// Base 8 accepts only '0' to '7'. Every other base accepts '0' to '9', and base 16 also accepts
/// 'a' to 'f' and 'A' to 'F'. For example, '8' in base 8 gives -1, 'a' (97) in base 16 gives
/// 97-87=10, and 'a' in base 10 gives -1.
/// </summary>
internal static int hip(std.om* self,sbyte _Ch,int _Base){if(_Base==8)return (48<=_Ch&&_Ch<=55)?_Ch-48:-1;if(48<=_Ch&&_Ch<=57)return _Ch-48;if(_Base!=16)return -1;if(97<=_Ch&&_Ch<=102)return _Ch-87;if(65<=_Ch&&_Ch<=70)return _Ch-55;return -1;}
internal static void hlc(std.wq* self){hmb(self);}
internal static void hld(std.ws* self){hmc(self);}
internal static void hle(std.wu* self){hme(self);}
internal static void hlf(std.wv* self){hmf(self);}
internal static void hlg(std.ww* self){hmg(self);}
internal static void hli(std.wy* self){hmh(self);}
internal static void hlj(std.wz* self){hmj(self);}
internal static void hlk(std.jq* self){hmk(self);}
/// <summary>
/// Runs hnw on the block held in the first field, then frees that block as 24 bytes, in that order.
/// </summary>
internal static void hmj(std.wz* self){hnw((std.xq*)self,*(long*)self);delete(*(long*)self,24ul);}
/// <summary>
/// The output starts at 0 when bit 1 is set and at 4 otherwise. It adds 2 when bit 2 is clear, 8
/// when bit 8 is set, and 16 when bit 4 is set. Mode 0 gives 6, mode 1 gives 2, mode 3 gives 0, and
/// mode 4 gives 22.
/// </summary>
internal static int hmn(int _Mode){int _Result=(_Mode&1)!=0?0:4;if((_Mode&2)==0)_Result|=2;if((_Mode&8)!=0)_Result|=8;if((_Mode&4)!=0)_Result|=16;return _Result;}
internal static std.vt* hmv(std.xl* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.vt*)buffer;}
internal static std.vu* hmx(std.xp* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.vu*)buffer;}
internal static std.xh* hmz(std.xm* self,ulong _Count){if(_Count>192153584101141162ul)grt();ulong size=_Count*96ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.xh*)buffer;}
/// <summary>
/// 24-byte elements. 171 elements need 4104 bytes and go to gru.
/// </summary>
internal static std.xi* hna(std.xq* self,ulong _Count){if(_Count>768614336404564650ul)grt();ulong size=_Count*24ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std.xi*)buffer;}
internal static void hnt(aiNode**_First,aiNode**_Last,std.xj* _Al){}
internal static void hnu(aiMaterial**_First,aiMaterial**_Last,std.xn* _Al){}
internal static void hnv(aiMesh**_First,aiMesh**_Last,std.xo* _Al){}
internal static void hnx(uint*_First,uint*_Last,std.le* _Al){}
internal static void hoa(std.xs* self){}
internal static void hob(std.xt* self){}
internal static void hol(std.wj._Clear_guard* self){if(*(long*)self!=0)hom((std.wn*)*(long*)self);}
internal static void hpa(std.ya* self){hpq((std.yb*)self);}
internal static void hpo(std.yd* self){hmk((std.jq*)self);}
internal static void hpt(std.ye* self){hmk((std.jq*)self);}
internal static void hpu(std.wg._Clear_guard* self){if(*(long*)self!=0)hpv((std.xc*)*(long*)self);}
internal static void hqj(std.yi* self){hqp(self);}
/// <summary>
/// When the node exists, its first field is passed to his with 0 and then cleared, so the node
/// keeps no stale value.
/// </summary>
internal static void hqk(std.yj* self){std.yn* node=(std.yn*)*(long*)self;if(node!=null){his(*(long*)node,0L);*(long*)node=0L;}}
internal static aiNode**hql(std.xj* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return (aiNode**)buffer;}
internal static aiMaterial**hqm(std.xn* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return (aiMaterial**)buffer;}
internal static aiMesh**hqn(std.xo* self,ulong _Count){if(_Count>2305843009213693951ul)grt();ulong size=_Count*8ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return (aiMesh**)buffer;}
internal static void hrb(std.yh*_First,std.yh*_Last,std.ym* _Al){}
/// <summary>
/// Forwards to hmk only when the stored pointer is non-zero.
/// </summary>
internal static void hrh(std.yr* self){if(*(long*)self!=0)hmk((std.jq*)*(long*)self);}
internal static void hrk(std.yu* self){hrm(self);}
internal static void hse(std.yp._Grp_t*_First,std.yp._Grp_t*_Last,std.yv* _Al){}
internal static void hsf(std._Loop_vals_t*_First,std._Loop_vals_t*_Last,std.yw* _Al){}
internal static void hsh(std.yx* self){}
/// <summary>
/// 4-byte uint elements. 1024 of them make exactly 4096 bytes.
/// </summary>
internal static uint*hsl(std.le* self,ulong _Count){if(_Count>4611686018427387903ul)grt();ulong size=_Count*4ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(uint *)buffer;}
internal static void htq(std.ze* self){}
internal static void huh(std.yn* self){std.yz* node=(std.yz*)@new(80ul);bool constructed=false;std.yz* created;
try{created=node!=null?hvj(node,std._Node_type._N_class,std._Node_flags._Fl_none):null;constructed=true;}
finally{if(!constructed)delete((void *)node,80ul);}hrx(self,(std._Node_base*)created);}
/// <summary>
/// Same pattern as above with a 48-byte node built by hvk. A failed constructor frees the raw
/// block, and a constructed node goes to hrx.
/// </summary>
internal static void huk(std.yn* self){std.zh* node=(std.zh*)@new(48ul);bool constructed=false;std.zh* created;
try{created=node!=null?hvk(node,std._Node_flags._Fl_none):null;constructed=true;}
finally{if(!constructed)delete((void *)node,48ul);}hrx(self,(std._Node_base*)created);}
/// <summary>
/// Byte values above 127 return `_Last` without any search. For example, 200 returns `_Last` at
/// once, while 65 is searched for.
/// </summary>
internal static sbyte* hur(sbyte* _First,sbyte* _Last,byte* _Val){byte value=*_Val;return value>127?_Last:(sbyte *) __std_find_trivial_1((void *) _First,(void *) _Last,value);}
internal static void hvg(std.zf* self){}
internal static void hvh(std.zg* self){}
internal static void hvt(std.zi* self){hwb(self);}
/// <summary>
/// 16-byte loop records. 256 of them reach 4096 bytes and go through gru.
/// </summary>
internal static std._Loop_vals_t*hvu(std.yw* self,ulong _Count){if(_Count>1152921504606846975ul)grt();ulong size=_Count*16ul;void* buffer;if(size>=4096ul)buffer=gru(size);else if(size!=0ul)buffer=@new(size);else buffer=null;return(std._Loop_vals_t*)buffer;}
/// <summary>
/// Calls hrl only when the stored pointer is non-zero, like the clear guards above.
/// </summary>
internal static void hwx(std.zj* self){if(*(long*)self!=0)hrl((std.zk*)*(long*)self);}
}
