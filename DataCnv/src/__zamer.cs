/*
 * Holds one set of numeric values in a flat, serializable, cloneable class: scalar fields grouped
 * by suffixes A, B, C and S, char flags, three ushort fields and several fixed-size arrays. The
 * constructor sets every scalar to zero or 'L' and clears each array. Clone builds a fresh
 * instance and copies each field into it one value at a time, so the copy and the source never
 * share an array. Code that fills these fields must keep to the fixed array sizes: 50 entries per
 * one-dimensional array, 6×50 for garm_nesin and 6×52 for intgarm_nesin.
 */
using System;

namespace DataCnv
{
	/// <summary>
	/// The Serializable attribute lets the runtime's formatters that honour it write out all fields
	/// of the class, arrays included.
	/// </summary>
	[Serializable()]
	public class __zamer : ICloneable
	{
		/// <summary>
		/// Table of 6 rows by 50 columns, indexed as [row 0..5, column 0..49].
		/// </summary>
		public double[,] garm_nesin = new double[6,50];
		/// <summary>
		/// Two columns wider than garm_nesin (6×52), so column indexes 50 and 51 exist only here.
		/// </summary>
		public double[,] intgarm_nesin = new double[6,52];
		public double Ua=0;
		public double Ub=0;
		public double Uc=0;
		public double Ia=0;
		public double Ib=0;
		public double Ic=0;
		public double Uab=0;
		public double Ubc=0;
		public double Uca=0;
		public double Kpa=0;
		public double Kpb=0;
		public double Kpc=0;
		public double Kps=0;
		/// <summary>
		/// Flags start as 'L' rather than the char default '\0'; the constructor and Clone both
		/// keep them as a plain char copy.
		/// </summary>
		public char LCa='L';
		public char LCb='L';
		public char LCc='L';
		public char LCs='L';
		public double Kpra=0;
		public double Kprb=0;
		public double Kprc=0;
		public double Kprs=0;
		public char LCRa='L';
		public char LCRb='L';
		public char LCRc='L';
		public char LCRs='L';
		public double PaktA=0;
		public double PaktB=0;
		public double PaktC=0;
		public double PaktS=0;
		public double QreaktPerA=0;
		public double QreaktPerB=0;
		public double QreaktPerC=0;
		public double QreaktPerS=0;
		public double QreaktGeomA=0;
		public double QreaktGeomB=0;
		public double QreaktGeomC=0;
		public double QreaktGeomS=0;
		public double QreaktSdvA=0;
		public double QreaktSdvB=0;
		public double QreaktSdvC=0;
		public double QreaktSdvS=0;
		public double SpolnA=0;
		public double SpolnB=0;
		public double SpolnC=0;
		public double SpolnS=0;
		public double uiA=0;
		public double uiB=0;
		public double uiC=0;
		public double uAuB=0;
		public double uBuC=0;
		public double uCuA=0;
		public double UphA1Garm=0;
		public double UphB1Garm=0;
		public double UphC1Garm=0;
		public double IphA1Garm=0;
		public double IphB1Garm=0;
		public double IphC1Garm=0;
		public double Uab1Garm=0;
		public double Ubc1Garm=0;
		public double Uca1Garm=0;
		public double Freq=0;
		public double Uy=0;
		public double K2u=0;
		public double K0u=0;
		public double I1=0;
		public double I2=0;
		public double I0=0;
		public double Unom=0;
		/// <summary>
		/// Ulim, Ilim and IlimType are ushort, so they hold only whole values from 0 to 65535,
		/// unlike the double fields around them.
		/// </summary>
		public ushort Ulim=0;
		public ushort Ilim=0;
		public ushort IlimType=0;
		public double UsrA=0;
		public double UsrB=0;
		public double UsrC=0;
		public double Usr_vypA=0;
		public double Usr_vypB=0;
		public double Usr_vypC=0;
		public double IsrA=0;
		public double IsrB=0;
		public double IsrC=0;
		public double Isr_vypA=0;
		public double Isr_vypB=0;
		public double Isr_vypC=0;
		public double P1=0;
		public double P2=0;
		public double P0=0;
		public double I1U1=0;
		public double I2U2=0;
		public double I0U0=0;
		public double U2=0;
		public double U0=0;
		public double Uya=0;
		public double Uyb=0;
		public double Uyc=0;
		/// <summary>
		/// The six per-suffix arrays each hold 50 values, indexed 0..49, matching the column count
		/// of garm_nesin.
		/// </summary>
		public double[] garm_anglesA = new double[50];
		public double[] garm_anglesB = new double[50];
		public double[] garm_anglesC = new double[50];
		public double[] garm_powersA = new double[50];
		public double[] garm_powersB = new double[50];
		public double[] garm_powersC = new double[50];
		/// <summary>
		/// Sets each scalar to the same value as its field initializer, so a new instance starts
		/// with all numbers at 0 and all flag chars at 'L'.
		/// </summary>
		public __zamer()
		{
			int p, j;
			Ua=0;
			Ub=0;
			Uc=0;
			Ia=0;
			Ib=0;
			Ic=0;
			Uab=0;
			Ubc=0;
			Uca=0;
			Kpa=0;
			Kpb=0;
			Kpc=0;
			Kps=0;
			PaktA=0;
			PaktB=0;
			PaktC=0;
			PaktS=0;
			LCa='L';
			LCb='L';
			LCc='L';
			LCs='L';
			Kpra=0;
			Kprb=0;
			Kprc=0;
			Kprs=0;
			LCRa='L';
			LCRb='L';
			LCRc='L';
			LCRs='L';
			QreaktPerA=0;
			QreaktPerB=0;
			QreaktPerC=0;
			QreaktPerS=0;
			QreaktGeomA=0;
			QreaktGeomB=0;
			QreaktGeomC=0;
			QreaktGeomS=0;
			QreaktSdvA=0;
			QreaktSdvB=0;
			QreaktSdvC=0;
			QreaktSdvS=0;
			SpolnA=0;
			SpolnB=0;
			SpolnC=0;
			SpolnS=0;
			uiA=0;
			uiB=0;
			uiC=0;
			uAuB=0;
			uBuC=0;
			uCuA=0;
			Freq=0;
			// Clears each of the 6 rows across its full width: 50 columns for garm_nesin, 52 for
			// intgarm_nesin.
			for (p=0; p <6; p++)
			{
				for (j=0; j<50;j++)
					garm_nesin[p,j]=0;
				for (j=0; j<52;j++)
					intgarm_nesin[p,j]=0;
			}
			UphA1Garm=0;
			UphB1Garm=0;
			UphC1Garm=0;
			IphA1Garm=0;
			IphB1Garm=0;
			IphC1Garm=0;
			Uab1Garm=0;
			Ubc1Garm=0;
			Uca1Garm=0;
			Uy=0;
			K2u=0;
			K0u=0;
			I1=0;
			I2=0;
			I0=0;
			Unom=0;
			Ulim=0;
			Ilim=0;
			IlimType=0;
			UsrA=0;
			UsrB=0;
			UsrC=0;
			Usr_vypA=0;
			Usr_vypB=0;
			Usr_vypC=0;
			IsrA=0;
			IsrB=0;
			IsrC=0;
			Isr_vypA=0;
			Isr_vypB=0;
			Isr_vypC=0;
			P1=0;
			P2=0;
			P0=0;
			I1U1=0;
			I2U2=0;
			I0U0=0;
			U2=0;
			U0=0;
			Uya=0;
			Uyb=0;
			Uyc=0;
			for (j=0; j<50;j++)
			{
				garm_anglesA[j] =0;
				garm_anglesB[j] =0;
				garm_anglesC[j] =0;
				garm_powersA[j] =0;
				garm_powersB[j] =0;
				garm_powersC[j] =0;
			}
		}
		/// <summary>
		/// Returns object as ICloneable requires, so callers must cast the result back to __zamer.
		/// </summary>
		public object Clone()
		{
			int ind;
			// The constructor gives the copy its own newly allocated, zeroed arrays. The
			// element-by-element copies below then write into those arrays, so later changes to
			// one instance's arrays do not show in the other. Assigning the array references
			// directly would make both instances share the same arrays.
			__zamer Copy = new __zamer();
			Copy.Freq = Freq;
			Copy.Ua = Ua;
			Copy.Ub = Ub;
			Copy.Uc = Uc;
			Copy.Ia = Ia;
			Copy.Ib = Ib;
			Copy.Ic = Ic;
			Copy.Uab = Uab;
			Copy.Ubc = Ubc;
			Copy.Uca = Uca;
			Copy.UphA1Garm = UphA1Garm;
			Copy.UphB1Garm = UphB1Garm;
			Copy.UphC1Garm = UphC1Garm;
			Copy.Uab1Garm = Uab1Garm;
			Copy.Ubc1Garm = Ubc1Garm;
			Copy.Uca1Garm = Uca1Garm;
			Copy.IphA1Garm = IphA1Garm;
			Copy.IphB1Garm = IphB1Garm;
			Copy.IphC1Garm = IphC1Garm;
			Copy.PaktA = PaktA;
			Copy.PaktB = PaktB;
			Copy.PaktC = PaktC;
			Copy.PaktS = PaktS;
			Copy.SpolnA = SpolnA;
			Copy.SpolnB = SpolnB;
			Copy.SpolnC = SpolnC;
			Copy.SpolnS = SpolnS;
			Copy.QreaktGeomA = QreaktGeomA;
			Copy.QreaktGeomB = QreaktGeomB;
			Copy.QreaktGeomC = QreaktGeomC;
			Copy.QreaktGeomS = QreaktGeomS;
			Copy.QreaktPerA = QreaktPerA;
			Copy.QreaktPerB = QreaktPerB;
			Copy.QreaktPerC = QreaktPerC;
			Copy.QreaktPerS = QreaktPerS;
			Copy.QreaktSdvA = QreaktSdvA;
			Copy.QreaktSdvB = QreaktSdvB;
			Copy.QreaktSdvC = QreaktSdvC;
			Copy.QreaktSdvS = QreaktSdvS;
			Copy.Kpa = Kpa;
			Copy.Kpb = Kpb;
			Copy.Kpc = Kpc;
			Copy.Kps = Kps;
			Copy.LCa = LCa;
			Copy.LCb = LCb;
			Copy.LCc = LCc;
			Copy.LCs = LCs;
			Copy.LCRa = LCRa;
			Copy.LCRb = LCRb;
			Copy.LCRc = LCRc;
			Copy.LCRs = LCRs;
			Copy.Kpra = Kpra;
			Copy.Kprb = Kprb;
			Copy.Kprc = Kprc;
			Copy.Kprs = Kprs;
			Copy.uAuB = uAuB;
			Copy.uBuC = uBuC;
			Copy.uCuA = uCuA;
			Copy.uiA = uiA;
			Copy.uiB = uiB;
			Copy.uiC = uiC;
			Copy.Usr_vypA = Usr_vypA;
			Copy.Usr_vypB = Usr_vypB;
			Copy.Usr_vypC = Usr_vypC;
			Copy.UsrA = UsrA;
			Copy.UsrB = UsrB;
			Copy.UsrC = UsrC;
			Copy.Isr_vypA = Isr_vypA;
			Copy.Isr_vypB = Isr_vypB;
			Copy.Isr_vypC = Isr_vypC;
			Copy.IsrA = IsrA;
			Copy.IsrB = IsrB;
			Copy.IsrC = IsrC;
			Copy.P0=P0;
			Copy.P1=P1;
			Copy.P2=P2;
			Copy.U0=U0;
			Copy.Uy = Uy;
			Copy.U2=U2;
			Copy.Uya=Uya;
			Copy.Uyb=Uyb;
			Copy.Uyc=Uyc;
			Copy.I0=I0;
			Copy.I1=I1;
			Copy.I2=I2;
			Copy.I0U0=I0U0;
			Copy.I1U1=I1U1;
			Copy.I2U2=I2U2;
			Copy.K0u=K0u;
			Copy.K2u=K2u;
			// One pass over indexes 0..49 copies all six 50-entry arrays and the first 50 columns
			// of both 6-row tables. For example, ind = 49 copies garm_nesin[5,49] and
			// intgarm_nesin[5,49].
			for (ind=0;ind<50;ind++)
			{
				Copy.garm_anglesA[ind] = garm_anglesA[ind];
				Copy.garm_anglesB[ind] = garm_anglesB[ind];
				Copy.garm_anglesC[ind] = garm_anglesC[ind];
				Copy.garm_powersA[ind] = garm_powersA[ind];
				Copy.garm_powersB[ind] = garm_powersB[ind];
				Copy.garm_powersC[ind] = garm_powersC[ind];
				Copy.garm_nesin[0,ind] = garm_nesin[0,ind];
				Copy.garm_nesin[1,ind] = garm_nesin[1,ind];
				Copy.garm_nesin[2,ind] = garm_nesin[2,ind];
				Copy.garm_nesin[3,ind] = garm_nesin[3,ind];
				Copy.garm_nesin[4,ind] = garm_nesin[4,ind];
				Copy.garm_nesin[5,ind] = garm_nesin[5,ind];
				Copy.intgarm_nesin[0,ind] = intgarm_nesin[0,ind];
				Copy.intgarm_nesin[1,ind] = intgarm_nesin[1,ind];
				Copy.intgarm_nesin[2,ind] = intgarm_nesin[2,ind];
				Copy.intgarm_nesin[3,ind] = intgarm_nesin[3,ind];
				Copy.intgarm_nesin[4,ind] = intgarm_nesin[4,ind];
				Copy.intgarm_nesin[5,ind] = intgarm_nesin[5,ind];
			}
			// intgarm_nesin has 52 columns, so this extra pass copies columns 50 and 51 for all 6
			// rows. Without it, those cells would stay 0 in the copy.
			for (ind=50;ind<52;ind++)
			{
				Copy.intgarm_nesin[0,ind] = intgarm_nesin[0,ind];
				Copy.intgarm_nesin[1,ind] = intgarm_nesin[1,ind];
				Copy.intgarm_nesin[2,ind] = intgarm_nesin[2,ind];
				Copy.intgarm_nesin[3,ind] = intgarm_nesin[3,ind];
				Copy.intgarm_nesin[4,ind] = intgarm_nesin[4,ind];
				Copy.intgarm_nesin[5,ind] = intgarm_nesin[5,ind];
			}
			// These four fields are copied after the arrays. The order does not matter, since each
			// assignment is independent.
			Copy.Ilim = Ilim;
			Copy.Ulim = Ulim;
			Copy.IlimType = IlimType;
			Copy.Unom = Unom;
			return Copy;
		}
	}
}
