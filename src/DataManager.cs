/*
 * Wraps a date-keyed SortedList of measurement values and serves it for charting and statistics.
 * Each list it keeps stores values as PointF, where X is the entry's position and Y is the parsed
 * number. Three lists are held: the original input; an all-data copy (slIntern); and a working
 * copy (slExtern) that setMeasureIntervall can narrow to a key range. The statistics methods take
 * ALL_DATAS or SELECTED_DATAS to choose between the two copies, and return rounded, unit-suffixed
 * strings.
 */
using System;
using System.Drawing;
using System.IO;
using System.Collections;
using System.Windows.Forms;

namespace WindowsApplication3
{
	public class DataManager
	{	 	
		/// <summary>
		/// Selector values for the statistics methods; any value other than ALL_DATAS is treated as
		/// SELECTED_DATAS.
		/// </summary>
		public static int ALL_DATAS = 0;
		public static int SELECTED_DATAS = 1;

		SortedList slOrigin,slIntern,slExtern;
		string sFileName;
		DateTime dtStartMeasurement,dtEndMeasurement;

		public DataManager(SortedList sl,string fn)
		{
			sFileName = fn; // Dateiname
			slOrigin = sl;
			// Both copies start identical, but only slExtern is replaced later, so slIntern always
			// keeps the full range.
			slIntern = prepareSortedList (sl); // Texteinlese SortedList
			slExtern = prepareSortedList(sl); // Datamanager SortedList
			// The list must be non-empty and its keys must parse as dates. SortedList keeps keys
			// ordered, so the first and last keys are the earliest and latest.
			dtStartMeasurement = DateTime.Parse (slOrigin.GetKey (0).ToString()); // Startdatum der Messung
			dtEndMeasurement = DateTime.Parse(slOrigin.GetKey(sl.Count-1).ToString()); // Enddatum der Messung
		}
		// Returns the sortedlist
		public SortedList getSortedList()
		{
			return(slExtern);

		}
		
		// Returns DateTime[2] with Startdate and Enddate of measurement
		public DateTime[] getMeasureTimeInterval()
		{
			DateTime[] dtmi = new DateTime[2];
			dtmi[0] = dtStartMeasurement;
			dtmi[1] = dtEndMeasurement;
			
			return(dtmi);
		}

		// Returns the File name
		public string getFileName()
		{
			return(sFileName);
		}

		// Sets measurement interval by timespan
		public bool setMeasureIntervall(DateTime start, DateTime end)
		{
			SortedList slTemp = new SortedList();
			// Start and end are looked up as exact keys, and IndexOfKey gives -1 for a missing
			// key. If end is missing, the loop does not run and the selection becomes empty.
			for (int a=slOrigin.IndexOfKey(start);a<=slOrigin.IndexOfKey(end);a++)
			{
				slTemp.Add(slOrigin.GetKey(a),slOrigin.GetByIndex(a));
			}
			// Re-preparing renumbers X from 0 for the narrowed range.
			slExtern = prepareSortedList(slTemp);
			return true;

		}

		// Returns trimmed Datas
		public SortedList getTrimmedDatas(SortedList slTmp)
		{
			// The input must hold PointF values, as getSortedList returns. The bin size grows with
			// size: 3000 entries give iCount 2999, which exceeds 2880 but not 5760, so iDivisor is
			// 30.
			int iCount = slTmp.Count-1, iDivisor = 1;
			
			if (iCount>1440) iDivisor = 10;
			if (iCount>2880) iDivisor = 30;
			if (iCount>5760) iDivisor = 60;
			if (iCount>11520) iDivisor = 1440;

			SortedList slExportPlot = new SortedList();
			float fTmp = 0.0f;
			double y = 0.0; // precip vals 

			for (int i=0; i<slTmp.Count; i++)
			{
				y = ((PointF)slTmp.GetByIndex (i)).Y; // precip values
				
				if (iDivisor==1)
				{
					slExportPlot.Add (slTmp.GetKey (i), (float)y);
				}
				else
				{
					// At each nonzero multiple of iDivisor, the sum of the previous iDivisor
					// values is stored under that index's key. With divisor 30, values 0 to 29 are
					// summed and stored under key 30, and value 30 starts the next sum.
					if (i!=0 && (i % iDivisor)==0)
					{
						slExportPlot.Add (slTmp.GetKey(i),fTmp);
						fTmp = 0.0f;
					} 
					fTmp += (float)y;

				}

			}


			// With no output entries the user is warned, and an empty list is still returned.
			if (slExportPlot.Count==0) 
			{
				MessageBox.Show ("Es stehen nicht genügend Daten zur verfügung.", "Fehler", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}

			slExportPlot = prepareSortedList (slExportPlot);

			return (slExportPlot);

		}
		
		// Creating a new Sortedlist with Datetime
		private SortedList prepareSortedList(SortedList sli)
		{
			SortedList slEx = new SortedList();
			string temp = "";
			
			for (int i=0; i<sli.Count; i++)
			{
				temp = sli.GetByIndex (i).ToString ();
				slEx.Add(sli.GetKey(i),new PointF(i,(float)Convert.ToDouble(temp)));
			}
			slEx.TrimToSize();

			return (slEx);
		}

		public string absMax(int what)
		{
			double d, tmp = 0.0;
			if (what==DataManager.ALL_DATAS)
			{
				for (int i=0; i<slIntern.Count; i++)
				{
					d = ((PointF)slIntern.GetByIndex (i)).Y;
					// The maximum starts at 0.0, so an empty list yields "0 mm/Min.".
					if (d>tmp) tmp = d;
				}
			}
			else
			{
				for (int i=0; i<slExtern.Count; i++)
				{
					d = ((PointF)slExtern.GetByIndex (i)).Y;
					if (d>tmp) tmp = d;
				}
			}
			tmp = Math.Round(tmp,2);
			return(tmp.ToString() + " mm/Min.");
		}



		public string summTotal(int what)
		{
			double summ = 0.0;

			if (what==DataManager.ALL_DATAS)
			{

				for (int i=0; i<slIntern.Count; i++)
				{
					PointF p1 = (PointF)slIntern.GetByIndex (i);
					summ += p1.Y;
				}
				
			}
			else
			{
				for (int i=0; i<slExtern.Count; i++)
				{
					PointF p1 = (PointF)slExtern.GetByIndex (i);
					summ += p1.Y;
				}

			}

			// Sums every Y in the chosen list and rounds to two decimals; an empty list gives "0
			// mm".
			summ = Math.Round(summ,2);
			return(summ.ToString() + " mm");
		}
		


		public string absMin(int what)
		{
			// The minimum starts at 1000.0, so an empty list, or one with all values above 1000,
			// returns 1000.
			double d, tmp = 1000.0;
			if (what == DataManager.ALL_DATAS)
			{
				for (int i=0; i<slIntern.Count; i++)
				{
					PointF p1 = (PointF)slIntern.GetByIndex (i);
					d = p1.Y;
					if (d<tmp) tmp = d;

				}
			}
			else
			{

				for (int i=0; i<slExtern.Count; i++)
				{
					d = ((PointF)slExtern.GetByIndex (i)).Y;
					if (d<tmp) tmp = d;
				}

			}

			tmp = Math.Round(tmp,2);
			return(tmp.ToString() +" mm/Min.");
		}
		

		
		public string meanVal(int what)
		{
			PointF p1;

			double d;
			double mean = 0.0;
			int anz = 0;
			if (what == DataManager.ALL_DATAS)
			{
				for (int i=0; i<slIntern.Count; i++)
				{
					p1 = (PointF)slIntern.GetByIndex (i);
					d = p1.Y;
					mean += d;
					anz ++;
				}
				// The anz check avoids dividing by zero on an empty list, which reports 0.
				if (anz>0)
				{
					mean = mean /anz;
					mean = Math.Round(mean,2);
				}
				else
				{
					mean =  0.0;
				}
			}
			else
			{

				for (int i=0; i<slExtern.Count; i++)
				{
					p1 = (PointF)slExtern.GetByIndex (i);
					d = p1.Y;
					mean += d;
					anz++;
				}
				if (anz>0)
				{
					mean = mean /anz;
					mean = Math.Round(mean,2);
				}
				else
				{
					mean =  0.0;
				}
				
			}

			return (mean.ToString() + " mm/Min.");

		}
	}
}
