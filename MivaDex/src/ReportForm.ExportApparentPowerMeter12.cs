#pragma warning disable 1591

using System;
using System.Reflection;

namespace MivaDex
{
	public partial class ReportForm
	{
		private void ExportApparentPowerMeter12()
		{
			int e,i,j,u;
			string val;
			int str;
			int shift_strok;
  
  			args=new Object[2];
 			args[0]=3;
  			args[1]=2;
  			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
   			args[0]=3;
  			args[1]=8;
  			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   			args = new Object[]{cell,cell1} ;     
  			range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 			args = new Object[] { true }; 
 			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("MeterString")+": "+DeviceName});
			f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});

  			args=new Object[2];
 			args[0]=4;
  			args[1]=2;
  			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
   			args[0]=4;
  			args[1]=8;
  			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   			args = new Object[]{cell,cell1} ;     
  			range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 			args = new Object[] { true }; 
 			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("SerialNumberString1")+": "+Number});
			f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  			f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});

 			args=new Object[2];
 			args[0]=6;
  			args[1]=2;
  			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
   			args[0]=6;
  			args[1]=8;
  			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   			args = new Object[]{cell,cell1} ;     
  			range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 			args = new Object[] { true }; 
 			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("YearOfReleaseString1")+": "+Year});
  			
  			args=new Object[2];
 			args[0]=7;
  			args[1]=2;
  			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
   			args[0]=7;
  			args[1]=8;
  			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   			args = new Object[]{cell,cell1} ;     
  			range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 			args = new Object[] { true }; 
 			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ClassString1")+": "+Convert.ToString(Class)});

   			args=new Object[2];
 			args[0]=8;
  			args[1]=2;
  			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
   			args[0]=8;
  			args[1]=8;
  			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   			args = new Object[]{cell,cell1} ;     
  			range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 			args = new Object[] { true }; 
 			range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  			cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("SchemConnectionString1")+": "+LocRM.GetString("Ph12String1")});
  
  			if(IvtmInfo.exists){
   				args=new Object[2];
 				args[0]=11;
  				args[1]=2;
  				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
   				args[0]=11;
  				args[1]=8;
  				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   				args = new Object[]{cell,cell1} ;     
  				range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 				args = new Object[] { true }; 
 				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("MeteoParametersString")});
				f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});

   				args=new Object[2];
 				args[0]=13;
  				args[1]=2;
  				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
   				args[0]=13;
  				args[1]=8;
  				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   				args = new Object[]{cell,cell1} ;     
  				range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 				args = new Object[] { true }; 
 				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("TemperatureString")+": "+IvtmInfo.temperature+" C"});
  			
  				args=new Object[2];
 				args[0]=14;
  				args[1]=2;
  				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
   				args[0]=14;
  				args[1]=8;
  				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   				args = new Object[]{cell,cell1} ;     
  				range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 				args = new Object[] { true }; 
 				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("DavlenieString")+": "+IvtmInfo.davlenie+" "+LocRM.GetString("DavlenieOboznString")});
  			
  				args=new Object[2];
 				args[0]=15;
  				args[1]=2;
  				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
   				args[0]=15;
  				args[1]=8;
  				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   				args = new Object[]{cell,cell1} ;     
  				range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 				args = new Object[] { true }; 
 				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("VlazhnostString")+": "+IvtmInfo.vlazhnost+" %"});
  			
  				shift_strok=7;
  			}else{
  			 shift_strok=0;	
  			}
  
  			
  			args=new Object[2];
 			args[0]=3;
  			args[1]=2;
 			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 			args[0]=8;
  			args[1]=2;
 			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 			args = new Object[]{cell,cell1} ;  
 			range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 			borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
			args = new Object[]{1};

			bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
			args[0]=3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  			args=new Object[2];
  			args[0]=3;
  			args[1]=8;
 			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  			args[0]=8;
  			args[1]=8;
 			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 			args = new Object[]{cell,cell1} ;  
 			range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 			borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
			args = new Object[]{2};
			bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
			args[0]=3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 			args=new Object[2];
 			args[0]=3;
  			args[1]=2;
 			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 			args[0]=3;
  			args[1]=8;
 			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 			args = new Object[]{cell,cell1} ;  
 			range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 			borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
			args = new Object[]{3};

			bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
			args[0]=3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 			args=new Object[2];
 			args[0]=8;
  			args[1]=2;
 			cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 			args[0]=8;
  			args[1]=8;
 			cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 			args = new Object[]{cell,cell1} ;  
 			range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 			borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
			args = new Object[]{4};

			bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
			args[0]=3;
			bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
  		
  			if(IvtmInfo.exists){
   				args=new Object[2];
 				args[0]=11;
  				args[1]=2;
  				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 				args[0]=15;
  				args[1]=2;
  				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  				args = new Object[]{cell,cell1} ;  
 				range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 				borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
				args = new Object[]{1};
				bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

   				args=new Object[2];
 				args[0]=11;
  				args[1]=8;
  				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 				args[0]=15;
  				args[1]=8;
  				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  				args = new Object[]{cell,cell1} ;  
 				range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 				borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
				args = new Object[]{2};
				bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

   				args=new Object[2];
 				args[0]=11;
  				args[1]=2;
  				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 				args[0]=11;
  				args[1]=8;
  				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  				args = new Object[]{cell,cell1} ;  
 				range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 				borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
				args = new Object[]{3};
				bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

				args=new Object[2];
 				args[0]=15;
  				args[1]=2;
  				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 				args[0]=15;
  				args[1]=8;
  				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  				args = new Object[]{cell,cell1} ;  
 				range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 				borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
				args = new Object[]{4};

				bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
				args[0]=3;
				bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
			}
	
			str=11+shift_strok;

			for(e=0;e<NominalBlock.Count;e++){
				switch(NominalBlock[e].Type){
					case (byte)TypeBlock.Error:
						last_column=9;

  						args=new Object[2];
 						args[0]=str;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ApparentPowerString")+" "+LocRM.GetString("PowerString")});  
						f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  						f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});
						

						args=new Object[2];
 						args[0]=str+1;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str+1;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ConstString1")+": "+Convert.ToString(NominalBlock[e].Const)+" "+LocRM.GetString("ConstActivePowerObString")});  
						f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  						f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});


						args=new Object[2];
 						args[0]=str+3;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str+3;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NominalValuesString")+": "});  
						f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  						f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});

 						args=new Object[2];
 						args[0]=str+4;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 						args[0]=str+4;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("VoltageString")+": "+Convert.ToString(NominalBlock[e].Unom)+" "+LocRM.GetString("VoltString")});   						
  

 						args=new Object[2];
 						args[0]=str+5;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str+5;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("CurrentString")+": "+Convert.ToString(NominalBlock[e].Inom)+" "+LocRM.GetString("AmperString")});   						

   						args=new Object[2];
 						args[0]=str;
						args[1]=2;
 						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
  						args[1]=2;
 						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{1};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  						args=new Object[2];
 						args[0]=str;
						args[1]=9;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{2};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 						args=new Object[2];
						args[0]=str;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{3};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  						args=new Object[2];
 						args[0]=str+5;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+5;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{4};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 						args=new Object[2];
 						args[0]=str+6;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{4};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  						args=new Object[2];
 						args[0]=str+6;
						args[1]=2;
 						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumberTestPointString")});  
  						args[1]=3;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U, "+LocRM.GetString("VoltString")});  
  						args[1]=4;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I, "+LocRM.GetString("AmperString")});  
 						args[1]=5;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"S, "+LocRM.GetString("VoltAmperString")});  
 						args[1]=6;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ErrorString")+", %"});  
 						args[1]=8;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ErrorLimitString1")});   	
  						args=new Object[2];
 						args[0]=str+6;
						args[1]=6;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;   
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 

 						args=new Object[2];
 						args[0]=str+6;
						args[1]=8;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;   
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 
 						  
 				
						for(i=0;i<6;i++){
  							args=new Object[2];
 							args[0]=str+6;
							args[1]=2+i;
  							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 							borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
 							args = new Object[]{2};
							bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
							args[0]=3;
							bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
						}
     
						u=1;
						for(i=0;i<prof_list.Count;i++){
							if((prof_list[i].mode==NominalBlock[e].number) && results[i].state==1){
						
  								args=new Object[2];
 								args[0]=str+6+u;
								args[1]=2;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{u});  	
   								args[1]=3;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								val=results[i].zam.Ua.ToString("0.########");
								if(val.Length<8){
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val)});  	
								}else{
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val.Substring(0,8))});  	
								}
   								args[1]=4;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								val=results[i].zam.Ia.ToString("0.########");
								if(val.Length<8){
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val)});  
								}else{
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val.Substring(0,8))});  								
								}
								args[1]=5;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
								if(results[i].zam.SpolnA<0){
									j=9;
								}else{
									j=8;
								}
 								val=results[i].zam.SpolnA.ToString("0.#########");
								if(val.Length<j){
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val)});  	
								}else{
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val.Substring(0,j))});  	
								}
  		 						args[1]=6;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[i].error});  	
  								args = new Object[2];
 								args[0]=str+6+u;
								args[1]=6;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
								args[1]=7;
  								cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								args = new Object[]{cell,cell1} ;   
 								range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 								args = new Object[] { true }; 
 								range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 
  							
								args=new Object[2];
 								args[0]=str+6+u;
								args[1]=8;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);  	
   								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[i].max_error});  

 								args[0]=str+6+u;
								args[1]=8;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
								args[1]=9;
  								cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								args = new Object[]{cell,cell1} ;   
 								range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 								args = new Object[] { true }; 
 								range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 

   							    args=new Object[2];
 								args[0]=str+6+u;
								args[1]=2;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
              					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
   								args=new Object[2];
 								args[0]=str+6+u;
								args[1]=3;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
            					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
						  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=4;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
           						args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
						  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=5;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
              					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
	  					  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=6;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
            					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
  					   			args=new Object[2];
 								args[0]=str+6+u;
								args[1]=8;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
             					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
								
						  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=9;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
            					args = new Object[]{2};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 								u++;
						    }		  		
						}
   						args=new Object[2];
 						args[0]=str+6+u;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6+u;
						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{3};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
  		 						
		 				str = str + 6 + u+shift_tables;

						break;

					case (byte)TypeBlock.Samohod:
						last_column=7;

  						args=new Object[2];
 						args[0]=str;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str;
  						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("SamohodMode")});  
						f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  						f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});

						args=new Object[2];
 						args[0]=str+1;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str+1;
  						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ConstString1")+": "+Convert.ToString(NominalBlock[e].Const)+" "+LocRM.GetString("ConstActivePowerObString")});  
						f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  						f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});

						args=new Object[2];
 						args[0]=str+3;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str+3;
  						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NominalValuesString")+": "});  
						f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  						f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});

 						args=new Object[2];
 						args[0]=str+4;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 						args[0]=str+4;
  						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("VoltageString")+": "+Convert.ToString(NominalBlock[e].Unom)+" "+LocRM.GetString("VoltString")});   						

 						args=new Object[2];
 						args[0]=str+5;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str+5;
  						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{""});   						

   						args=new Object[2];
 						args[0]=str;
						args[1]=2;
 						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
  						args[1]=2;
 						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{1};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  						args=new Object[2];
 						args[0]=str;
						args[1]=7;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
  						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{2};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 						args=new Object[2];
						args[0]=str;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str;
  						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{3};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  						args=new Object[2];
 						args[0]=str+5;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+5;
  						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{4};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 						args=new Object[2];
 						args[0]=str+6;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
  						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{4};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  						args=new Object[2];
 						args[0]=str+6;
						args[1]=2;
 						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumberTestPointString")});  
  						args[1]=3;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U, "+LocRM.GetString("VoltString")});  
  						args[1]=4;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumImpString")});  
 						args[1]=6;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("DopuskString")});  
  						args=new Object[2];
 						args[0]=str+6;
						args[1]=4;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
						args[1]=5;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;   
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 

  						args=new Object[2];
 						args[0]=str+6;
						args[1]=6;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;   
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 

						for(i=0;i<4;i++){
  							args=new Object[2];
 							args[0]=str+6;
							args[1]=2+i;
  							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 							borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
 							args = new Object[]{2};
							bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
							args[0]=3;
							bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
						}

						u=1;
						for(i=0;i<prof_list.Count;i++){
							if((prof_list[i].mode==NominalBlock[e].number) && results[i].state==1){

  								args=new Object[2];
 								args[0]=str+6+u;
								args[1]=2;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{u});  	
   								args[1]=3;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								val=results[i].zam.Ua.ToString("0.########");
								if(val.Length<8){
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val)});  	
								}else{
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val.Substring(0,8))});  	
								}
   								args[1]=4;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[i].NumImp});  
  								args = new Object[2];
 								args[0]=str+6+u;
								args[1]=4;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
								args[1]=5;
  								cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								args = new Object[]{cell,cell1} ;   
 								range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 								args = new Object[] { true }; 
 								range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 

								args=new Object[2];
 								args[0]=str+6+u;
								args[1]=6;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);  	
   								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[i].max_error});  

 								args[0]=str+6+u;
								args[1]=6;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
								args[1]=7;
  								cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								args = new Object[]{cell,cell1} ;   
 								range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 								args = new Object[] { true }; 
 								range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 

   							    args=new Object[2];
 								args[0]=str+6+u;
								args[1]=2;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
              					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

   								args=new Object[2];
 								args[0]=str+6+u;
								args[1]=3;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
            					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

						  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=4;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
           						args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

	  					  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=6;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
            					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

						  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=7;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
            					args = new Object[]{2};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 								u++;
						    }
						}
   						args=new Object[2];
 						args[0]=str+6+u;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6+u;
						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{3};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

		 				str = str + 6 + u+shift_tables;

						break;

					case (byte)TypeBlock.Chuvstv:
						last_column=9;
  						args=new Object[2];
 						args[0]=str;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ApparentPowerString")+" "+LocRM.GetString("PowerString")+",   "+LocRM.GetString("ChuvstvMode1")});  
						f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  						f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});
						

						args=new Object[2];
 						args[0]=str+1;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str+1;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("ConstString1")+": "+Convert.ToString(NominalBlock[e].Const)+" "+LocRM.GetString("ConstActivePowerObString")});  
						f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  						f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});


						args=new Object[2];
 						args[0]=str+3;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str+3;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NominalValuesString")+": "});  
						f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  						f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});

 						args=new Object[2];
 						args[0]=str+4;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 						args[0]=str+4;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("VoltageString")+": "+Convert.ToString(NominalBlock[e].Unom)+" "+LocRM.GetString("VoltString")});   						
  

 						args=new Object[2];
 						args[0]=str+5;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
 						args[0]=str+5;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null, worksheet, args);
   						args = new Object[]{cell,cell1} ;     
  						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("CurrentString")+": "+Convert.ToString(NominalBlock[e].Inom)+" "+LocRM.GetString("AmperString")});   						

   						args=new Object[2];
 						args[0]=str;
						args[1]=2;
 						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
  						args[1]=2;
 						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{1};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  						args=new Object[2];
 						args[0]=str;
						args[1]=9;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{2};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 						args=new Object[2];
						args[0]=str;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{3};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  						args=new Object[2];
 						args[0]=str+5;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+5;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{4};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 						args=new Object[2];
 						args[0]=str+6;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
  						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{4};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

  						args=new Object[2];
 						args[0]=str+6;
						args[1]=2;
 						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumberTestPointString")});  
  						args[1]=3;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"U, "+LocRM.GetString("VoltString")});  
  						args[1]=4;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"I, "+LocRM.GetString("AmperString")});  
 						args[1]=5;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{"S, "+LocRM.GetString("VoltAmperString")});  
 						args[1]=6;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("NumImpString")});  
						args[1]=8;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
  						cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{LocRM.GetString("MinString")});  
  						args=new Object[2];
 						args[0]=str+6;
						args[1]=6;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
						args[1]=7;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;   
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 
  						args=new Object[2];
 						args[0]=str+6;
						args[1]=8;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6;
						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;   
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						args = new Object[] { true }; 
 						range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 
 						  
 				
						for(i=0;i<6;i++){
  							args=new Object[2];
 							args[0]=str+6;
							args[1]=2+i;
  							cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 							borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
 							args = new Object[]{2};
							bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
							args[0]=3;
							bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
						}
     
						u=1;
						for(i=0;i<prof_list.Count;i++){
							if((prof_list[i].mode==NominalBlock[e].number) && results[i].state==1){
						
  								args=new Object[2];
 								args[0]=str+6+u;
								args[1]=2;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{u});  	
   								args[1]=3;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								val=results[i].zam.Ua.ToString("0.########");
								if(val.Length<8){
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val)});  	
								}else{
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val.Substring(0,8))});  	
								}
   								args[1]=4;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								val=results[i].zam.Ia.ToString("0.########");
								if(val.Length<8){
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val)});  
								}else{
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val.Substring(0,8))});  								
								}
								args[1]=5;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
								if(results[i].zam.SpolnA<0){
									j=9;
								}else{
									j=8;
								}
 								val=results[i].zam.SpolnA.ToString("0.#########");
								if(val.Length<j){
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val)});  	
								}else{
  									cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{Convert.ToDouble(val.Substring(0,j))});  	
								}
  								
  		 						args[1]=6;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
   								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[i].NumImp});  
  								args = new Object[2];
 								args[0]=str+6+u;
								args[1]=6;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
								args[1]=7;
  								cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								args = new Object[]{cell,cell1} ;   
 								range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 								args = new Object[] { true }; 
 								range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 
  							
								args=new Object[2];
 								args[0]=str+6+u;
								args[1]=8;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);  	
   								cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null, cell, new object[]{results[i].max_error});  

 								args[0]=str+6+u;
								args[1]=8;
  								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
								args[1]=9;
  								cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  								args = new Object[]{cell,cell1} ;   
 								range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 								args = new Object[] { true }; 
 								range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args); 

   							    args=new Object[2];
 								args[0]=str+6+u;
								args[1]=2;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
              					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
   								args=new Object[2];
 								args[0]=str+6+u;
								args[1]=3;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
            					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
						  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=4;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
           						args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
						  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=5;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
              					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
	  					  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=6;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
            					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
							
  					   			args=new Object[2];
 								args[0]=str+6+u;
								args[1]=8;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
             					args = new Object[]{1};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
								
						  		args=new Object[2];
 								args[0]=str+6+u;
								args[1]=9;
 								cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
 								borders=cell.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,cell, null);
            					args = new Object[]{2};
								bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
								args[0]=3;
								bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);

 								u++;
						    }		  		
						}
   						args=new Object[2];
 						args[0]=str+6+u;
						args[1]=2;
  						cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args); 
 						args[0]=str+6+u;
						args[1]=9;
  						cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet,  args);
  						args = new Object[]{cell,cell1} ;  
 						range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 						borders=range.GetType().InvokeMember("Borders", BindingFlags.GetProperty, null,range, null);
						args = new Object[]{3};
						bb=borders.GetType().InvokeMember("Item", BindingFlags.GetProperty, null,borders, args);
						args[0]=3;
						bb.GetType().InvokeMember("Weight", BindingFlags.SetProperty, null,bb, args);
  		 						
		 				str = str + 6 + u+shift_tables;

						break;
				    }
			}

			if(EtNumber!=0){
  				args=new Object[2];
 				args[0]=str;
				args[1]=last_column-2;
  				cell = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args); 
  				
  				cell.GetType().InvokeMember("Value", BindingFlags.SetProperty, null,cell, new object[]{LocRM.GetString("TestingDateString")+":  "+CalibrationDate.ToShortDateString()});
 				
 				args[0]=str;
				args[1]=last_column;
  				cell1 = worksheet.GetType().InvokeMember("Cells", BindingFlags.GetProperty, null,worksheet, args);
   				args = new Object[]{cell,cell1} ;     
  				range=worksheet.GetType().InvokeMember("Range", BindingFlags.GetProperty, null,worksheet, args);
 				args = new Object[] { true }; 
 				range.GetType().InvokeMember("MergeCells", BindingFlags.SetProperty, null,range, args);  
				f=range.GetType().InvokeMember("Font", BindingFlags.GetProperty, null,range, null);
  				f.GetType().InvokeMember("Bold", BindingFlags.SetProperty, null,f, new object[]{true});


			}

		}
	}
}

#pragma warning restore 1591
