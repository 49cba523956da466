/*
 * Wraps a monitoring record (GuardedObject) so it can be shown on a map and in lists. GuardUnit
 * reads and writes all state through that record. Its state setters only accept values while the
 * record exists and raise change events. Refresh(DataRow) compares a database row with the current
 * values, reloads the record, and then raises events only for the parts that differed. The paint
 * methods draw a pie-circle, a rectangular tile, or a car shape for mobile units, with colours
 * from a ColorsUnit palette. ListViewItemComparer orders list items by the text of one column, and
 * GeographPoint pairs a coordinate with the time it was detected.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Text;
using Ixtario.Monitoring;

namespace Ixtario.Controls
{
	/// <summary>
	/// Класс сравнения значений лексикографического порядка ListViewItem
	/// </summary>
	public class ListViewItemComparer : IComparer 
	{
		/// <summary>
		/// Index into SubItems whose text is compared; the parameterless constructor sets 0, the
		/// first column.
		/// </summary>
		private int col;
		//--------------------------------
		public ListViewItemComparer()
		{
			col = 0;
		}
		//--------------------------------
		public ListViewItemComparer(int column)
		{
			col = column;
		}
		//--------------------------------
		public int Compare(object x, object y)
		{
			// Both arguments are cast to ListViewItem, so any other type throws
			// InvalidCastException, and a column past the end of SubItems throws. String.Compare
			// here is culture-sensitive and orders a null text before any string.
			return(String.Compare(((ListViewItem)x).SubItems[col].Text,
				((ListViewItem)y).SubItems[col].Text));
		}
	}

	/// <summary>
	/// Определяет класс служащий для отображения состояния охр объектов и маобильных групп в пользовательском интерфейсе
	/// </summary>
	public class GuardUnit
	{
		/// <summary>
		/// Every state property below reads and writes this object directly; GuardUnit keeps no
		/// separate copy of the states.
		/// </summary>
		public Monitoring.GuardedObject GrdObj;

		public Color	CurrentBorderColor;
		public Rectangle OutRectangle;
		/// <summary>
		/// Only the font family is used, in PaintPict; the size of 8 is replaced there by a size
		/// computed from the tile width.
		/// </summary>
		public Font		FontGU;
		public ListViewItem LVItem;
		/// <summary>
		/// Refresh(DataRow) passes the new name as the string argument, while the Text setter
		/// passes the previous name.
		/// </summary>
		public delegate void DelegatOfTextChange   (object source , string e);
		public delegate void	DelegatOfStatusChange   (object source ,enumMoveOnAlarm alarm); 
		/// <summary>
		/// The StProcessing setter passes the value held before the change; Refresh passes the
		/// value after the reload.
		/// </summary>
		public delegate void	DelegatOfStatusProcesingChange   (object source , Monitoring.enumStatusProcessing prevalue);
		/// <summary>
		/// The GeographCoordinat setter passes the previous location; both Refresh overloads pass
		/// the current one.
		/// </summary>
		public delegate void DelegatOfLongLatChange (GuardUnit source, PointF e);
		/// <summary>
		/// Backing fields stay null while no handler is attached, which is why every raise below
		/// checks for null first.
		/// </summary>
		private DelegatOfTextChange	eTextChange;
		private DelegatOfStatusProcesingChange	eStatusProcesingChange;
		private DelegatOfStatusChange eStatusChange ;
		private DelegatOfLongLatChange eLongLatChange;

		//Координаты объекта на кождости.
		public List<GeographPoint> HistoryGC;
		
		/// <summary>
		/// Explicit accessors only combine or remove handlers on the private backing delegate.
		/// </summary>
		public event DelegatOfTextChange TextChange
		{
			add    {eTextChange += value;	}
			remove {eTextChange -= value;	}
		}

		public event DelegatOfStatusProcesingChange StatusProcesingChange
		{
			add    {eStatusProcesingChange += value;	}
			remove {eStatusProcesingChange -= value;	}
		}

		public event DelegatOfStatusChange StatusChange
		{
			add    {eStatusChange += value;	}
			remove {eStatusChange -= value;	}
		}

		public event DelegatOfLongLatChange GeographCoordinatChange
		{
			add    {eLongLatChange += value;	}
			remove {eLongLatChange -= value;	}
		}

		/// <summary>
		/// Wraps an existing record without creating a history list, so HistoryGC stays null.
		/// </summary>
		public GuardUnit(GuardedObject grdobj)
		{
			GrdObj = grdobj;
			FontGU = new Font("Arial",8f);
		}

		public GuardUnit(int id , int  num)
		{
			GrdObj = new Monitoring.GuardedObject(id,num);
			FontGU = new Font("Arial",8f);
		}

		/// <summary>
		/// The string parameter is not read; this overload differs from the one above only by
		/// setting IDType and creating the history list.
		/// </summary>
		public GuardUnit(int id, int  num , string t)
		{
			GrdObj = new Monitoring.GuardedObject(id,num);
			// Any nonzero IDType makes Mooved true, so both paint methods draw the car symbol for
			// this unit.
			GrdObj.IDType = 1;
			FontGU = new Font("Arial",8f);
			HistoryGC = new List<GeographPoint>();
		}

		/// <summary>
		/// метод обновляющий состояние с БД и вызывающий события об изменении состояния если оно отличается от старого
		/// </summary>
		public void Refresh(DataRow row)
		{
			// Each flag starts true and is cleared by a comparison against the values currently
			// held. All comparisons must run before ReloadFromLocalDB overwrites those values.
			bool changetext = true;
			bool changealarm = true;
			bool changegeo = true;
			bool changeprocessing = true;

			string mask;
			// Pads State with seven zeros and keeps the first seven characters, so "12" becomes
			// "1200000", a longer state is cut to seven characters, and an empty state becomes
			// "0000000".
			mask = (row["State"].ToString()+"0000000").Substring(0,7);
			if(row["Name"].ToString() == GrdObj.Name) changetext = false;

			// The whole seven-character mask decides whether the status event is raised.
			if(mask == GrdObj.Status.StatusMask) changealarm = false;

			//если координаты совпадают
			if(row["Longitude"].ToString() == GrdObj.Longitude && row["Latitude"].ToString() == GrdObj.Latitude) changegeo = false;

			// Only the character at index 5 decides the processing event; the stored StatusMask
			// must have at least six characters or Substring throws.
			if(mask.Substring(5,1) == GrdObj.Status.StatusMask.Substring(5,1)) changeprocessing = false;
			
            // The reload happens after the comparisons and before the events, so handlers read the
            // new values from GrdObj.
            GrdObj.ReloadFromLocalDB(row);

			if(changetext)
				if(eTextChange != null)
					eTextChange(this,GrdObj.Name);			

			if(changeprocessing)
				if(eStatusProcesingChange != null)
					eStatusProcesingChange(this,GrdObj.stProcessing);

			// Passes None as the alarm kind whatever changed, unlike the individual state setters,
			// which name the state that went into alarm.
			if(changealarm) 
				if(eStatusChange != null) 
					eStatusChange(this,enumMoveOnAlarm.None);

			if(changegeo)
				if(eLongLatChange != null)
					eLongLatChange(this, GrdObj.Location); 
					
		}

		/// <summary>
		/// Raises all four events unconditionally with the current values, for example to draw a
		/// unit for the first time.
		/// </summary>
		public void Refresh()
		{
			if(eTextChange != null)
				eTextChange(this,GrdObj.Name);			

			if(eStatusProcesingChange != null)	
				eStatusProcesingChange(this,GrdObj.stProcessing);

			if(eStatusChange != null) eStatusChange(this,enumMoveOnAlarm.None);
			if(eLongLatChange != null) eLongLatChange(this, GrdObj.Location);

		}

		/// <summary>
		/// Holds any caller-supplied object; nothing in this file reads it.
		/// </summary>
		public object Tag
		{
			get { return eTag; }
			set { eTag = value;}
		}
		private object eTag;
		#region Свойства описывающие объект

		/// <summary>
		/// Получение кода объекта наблюдения в оперативной базе данных 
		/// </summary>		
		public	int IDObj
		{
			get{ return GrdObj.IDObject;}
		}

		/// <summary>
		/// Получение кода объекта наблюдения в оперативной базе данных 
		/// </summary>		
		public	int NumObj
		{
			get{ return GrdObj.Number;}
		}

		/// <summary>
		/// Наименование объекта наблюдения
		/// </summary>		
		public string Text
		{
			get{return GrdObj.Name;}
			set
			{
				// Keeps the old name so the event fires only on a real change and can report the
				// previous value.
				string temp = GrdObj.Name;
				if(GrdObj.stExist == enumStatusExist.Yes)
				{
					// An existing object keeps at most five characters, so "Alpha12" is stored as
					// "Alpha"; a null value throws here. A non-existing object always gets an
					// empty name.
					if (value.Length > 5) 
						GrdObj.Name =  value.Substring(0,5);
					else GrdObj.Name = value;	
				}
				else GrdObj.Name = "";

				if((temp != GrdObj.Name) && eTextChange != null)
					eTextChange(this,temp);	
			}
		}

		/// <summary>
		/// Значимость данного объекта
		/// </summary>
		public int Level
		{
			get{return GrdObj.Level;}
			set{GrdObj.Level = value;}
		}

		/// <summary>
		/// Состояние существует ли объект
		/// </summary>		
		public enumStatusExist StExist
		{
			get{return GrdObj.stExist;}
			set
			{
				// The new existence state is stored first, because the Text and StProcessing
				// setters called below check it. Since it is no longer Yes, those setters force an
				// empty name and None and raise their own events.
				GrdObj.stExist = value;				
				if(GrdObj.stExist != Monitoring.enumStatusExist.Yes)
				{
					GrdObj.stAction		= Monitoring.enumStatusAction.None;
					GrdObj.stExpression	= Monitoring.enumStatusExpression.None;
					GrdObj.stDevice		= Monitoring.enumStatusDevice.None;
					GrdObj.stConnect		= Monitoring.enumStatusConnect.None;
					GrdObj.stTechnologists = Monitoring.enumStatusTechnologists.None;
					// This writes the field directly, so no event is raised for IsIncludes.
					GrdObj.isIncludes		= false;
					Text = "";
					StProcessing = Monitoring.enumStatusProcessing.None;
				}
			}
		}

		
		/// <summary>
		/// Состояние активности сотрудника или группы
		/// </summary>		
		public enumStatusAction StAction
		{
			get{return GrdObj.stAction;}
			set
			{
				// The event is raised on every set, even when the value is unchanged, and always
				// with None as the alarm kind.
				if(GrdObj.stExist == Monitoring.enumStatusExist.Yes) GrdObj.stAction = value; 
				else GrdObj.stAction = Monitoring.enumStatusAction.None;
				if(eStatusChange != null) eStatusChange(this,enumMoveOnAlarm.None);
			}
		}

		/// <summary>
		/// Состояния строя для группы и присутствия на объекте для сотрудника 
		/// </summary>		
		public enumStatusExpression StExpression
		{
			get{return GrdObj.stExpression;}
			set
			{
				bool comeAlarm = false;
				if(GrdObj.stExist == Monitoring.enumStatusExist.Yes) 
				{					
					// This relies on the enum ordering: only a value above None that differs from
					// the stored one counts as an alarm. For example, None to Attention reports
					// Expression, while Attention to Attention reports None. The event is raised
					// on every set either way.
					if((value > enumStatusExpression.None)&&(value != GrdObj.stExpression)) comeAlarm = true;
					GrdObj.stExpression = value;
				}
				else GrdObj.stExpression = Monitoring.enumStatusExpression.None;				
				if(eStatusChange != null) eStatusChange(this, comeAlarm?enumMoveOnAlarm.Expression:enumMoveOnAlarm.None);
			}
		}

		/// <summary>
		/// Состояние информационных сообщений от оборудования (GPS DALLAS ) охраняемого объета 
		/// </summary>		
		public enumStatusDevice StDevice
		{
			get{return GrdObj.stDevice;}
			set
			{
				bool comeAlarm = false;
				if(GrdObj.stExist == Monitoring.enumStatusExist.Yes) 
				{
					// An alarm is reported only on a transition into Alarm; a repeated Alarm, or a
					// change to Normal, reports None.
					if((value == enumStatusDevice.Alarm)&&(value != GrdObj.stDevice)) comeAlarm = true;
					GrdObj.stDevice = value;
				}
				else GrdObj.stDevice = Monitoring.enumStatusDevice.None;
				if(eStatusChange != null) eStatusChange(this, comeAlarm?enumMoveOnAlarm.Device:enumMoveOnAlarm.None);
			}
		}

		/// <summary>
		/// Состояние связи с охраняемым объектом
		/// </summary>		
		public enumStatusConnect StConnect
		{
			get{return GrdObj.stConnect;}
			set
			{
				bool comeAlarm = false;
				if(GrdObj.stExist == Monitoring.enumStatusExist.Yes) 
				{					
					// Same rule as StDevice: only entering Alarm from another state reports
					// Connect.
					if((value == enumStatusConnect.Alarm)&&(value != GrdObj.stConnect)) comeAlarm = true;
					GrdObj.stConnect = value;
				}
				else GrdObj.stConnect = Monitoring.enumStatusConnect.None;
				if(eStatusChange != null) eStatusChange(this, comeAlarm?enumMoveOnAlarm.Connect:enumMoveOnAlarm.None);
			}
		}
		
		/// <summary>
		/// Состояние отработки группой данного объекта
		/// </summary>		
		public enumStatusProcessing StProcessing
		{
			get{return GrdObj.stProcessing;}
			set
			{
				// Snapshot of the previous value for the processing event, which fires only when
				// the stored value actually changed.
				enumStatusProcessing t = GrdObj.stProcessing;
				bool comeAlarm = false;
				if(GrdObj.stExist == Monitoring.enumStatusExist.Yes) 
				{
					// Any change to a value other than None is reported as a Processing alarm on
					// the status event, which follows on every set.
					if((value != enumStatusProcessing.None)&&(value != GrdObj.stProcessing)) comeAlarm = true;
					GrdObj.stProcessing = value;
				}
				else GrdObj.stProcessing = Monitoring.enumStatusProcessing.None;

				if(GrdObj.stProcessing != t)
					if(eStatusProcesingChange != null) eStatusProcesingChange(this,t);
				
				if(eStatusChange != null) eStatusChange(this, comeAlarm?enumMoveOnAlarm.Processing:enumMoveOnAlarm.None);
			}
		}
		
		/// <summary>
		/// Принадлежность группы объекту к наблюдения технологов
		/// </summary>	
		public enumStatusTechnologists StTechnologists
		{
			get{return GrdObj.stTechnologists;}
			set
			{
				// Gated on existence like the other states, but no event is raised.
				if(GrdObj.stExist == Monitoring.enumStatusExist.Yes) GrdObj.stTechnologists = value; 
				else GrdObj.stTechnologists = Monitoring.enumStatusTechnologists.None;
			}		

		}
		
		/// <summary>
		/// Принадлежность группы объекту к наблюдения технологов
		/// </summary>	
		public bool IsIncludes
		{
			get{return GrdObj.isIncludes;}
			set
			{
				// Gated on existence like the other states, but no event is raised.
				if(GrdObj.stExist == Monitoring.enumStatusExist.Yes) GrdObj.isIncludes = value; 
				else GrdObj.isIncludes = false ; 
			}		

		}

		/// <summary>
		/// Текст подсказки для интерфейса пользователя
		/// </summary>	
		public string ToolTipText
		{
			get{return GrdObj.ToolTipText;}
		}

		/// <summary>
		/// Полигонная система координат
		/// </summary>	
		public PointF GeographCoordinat
		{
			get{return GrdObj.Location;}
			set
			{
				// Raises the event, with the previous location, only when X or Y differs;
				// assigning the same point is silent.
				if((GrdObj.Location.X != (float)value.X) ||(GrdObj.Location.Y != (float)value.Y))
				{
					PointF temp = new PointF(GrdObj.Location.X,GrdObj.Location.Y);
					GrdObj.Location = value;
					if(eLongLatChange != null) eLongLatChange(this,temp);
				}
								
			}
		}
		
		#endregion Свойства описывающие объект

		#region Прорисовка обьекта
		/// <summary>
		/// Метод отвечающий за прорисовку символа группы на карте
		/// </summary>		
		public void PaintCirc(Graphics G, bool newInterfase, bool textShow,int X,int Y,int W,int H , ColorsUnit myColors)
		{
			// A null Graphics draws nothing; mobile units are drawn as a car instead of a circle.
			if(G == null) return;

			if(Mooved)
			{
				PaintCar(G,newInterfase,X,Y,W,H,myColors);
			}
			else

			{
				// BlueViolet stays only if no colour branch below matches.
				SolidBrush myBrush = new SolidBrush(Color.BlueViolet);
				if (StExist == enumStatusExist.Yes)
				{
					if (StDevice == enumStatusDevice.None)		myBrush.Color = myColors.ColDeviceNone;
					else if (StDevice == enumStatusDevice.Normal)myBrush.Color = myColors.ColDeviceNormal;
					else if (StDevice == enumStatusDevice.Alarm)	myBrush.Color = myColors.ColDeviceAlarm;
				
					// GDI+ angles run clockwise from the positive X axis, so 180 sweeping 180 is
					// the upper half, filled with the device colour.
					G.FillPie(myBrush, new Rectangle(X,Y,W,H),180,180);

					if (StConnect == enumStatusConnect.None)	   myBrush.Color = myColors.ColConnectNone;
					else if (StConnect == enumStatusConnect.Normal)myBrush.Color = myColors.ColConnectNormal;
					else if (StConnect == enumStatusConnect.Alarm) myBrush.Color = myColors.ColConnectAlarm;
				
					// 0 sweeping 180 is the lower half, filled with the connection colour.
					G.FillPie(myBrush, new Rectangle(X,Y,W,H),0,180);

					// An expression alarm or attention overrides the activity colour; the activity
					// colour is used only when the expression is None.
					if (StExpression == enumStatusExpression.Alarm) myBrush.Color = myColors.ColBkGrdAlarm;
					else if(StExpression == enumStatusExpression.Attention) myBrush.Color = myColors.ColBkGrdAttention;
					else if(StExpression == enumStatusExpression.None) 
					{
						if (StAction == enumStatusAction.None)		myBrush.Color = myColors.ColBkGrdNone; 
						else if (StAction == enumStatusAction.Activ)	
						{
							if(newInterfase) myBrush.Color = myColors.ColBkGrdActivN;
							else myBrush.Color = myColors.ColBkGrdActiv;
						}
						else if (StAction == enumStatusAction.Rest)	
						{
							if(newInterfase)  myBrush.Color = myColors.ColBkGrdPassivN;
							else myBrush.Color = myColors.ColBkGrdPassiv;
						}
						else if(StAction == enumStatusAction.HalfActiv) myBrush.Color = myColors.ColBkGrdHalfActiv;
					}
				
					// Inner disc inset by W/5 and sized W/1.7, so its centre sits at about 0.49 W;
					// for W = 20 the disc starts at 4 and is about 11.8 wide.
					G.FillEllipse(myBrush,new RectangleF(X+W/5f,Y+H/5f,W/1.7f,H/1.7f) );
				}
				else
				{
					// A non-existing or deleted object is a single full ellipse with no halves.
					if (StExist == enumStatusExist.No) myBrush.Color = myColors.ColBkGrdNone;
					else if (StExist == enumStatusExist.Del) myBrush.Color = myColors.ColBkGrdDel;
					G.FillEllipse(myBrush,new Rectangle(X,Y,W,H));
				}
				myBrush.Dispose();
				myBrush = null;
			}
		}

        /// <summary>
        /// Outlines the car shape in colour cb without filling it, using the same inset and
        /// proportions as PaintCar's body.
        /// </summary>
        public void PaintCarContour(Graphics G, Color cb, int X, int Y, int W, int H)
        {
            System.Drawing.Drawing2D.GraphicsPath myGP = new System.Drawing.Drawing2D.GraphicsPath();
            // Leaves a one-pixel margin when the box is larger than 3×3; for example, 20×12 at
            // (0,0) becomes 17×9 at (1,1).
            if (W > 3 && H > 3)
            {
                X++;
                Y++;
                W -= 3;
                H -= 3;
            }
            float outLine = 0.8f;
            // Wheel arcs use H*0.4 for both width and height, so the wheels stay round for any W.
            // A sweep of 0 to 180 is the lower half of each circle.
            myGP.AddArc(new RectangleF(X + W * 0.63f, Y + H * 0.6f, H * 0.4f, H * 0.4f), 0, 180f);
            myGP.AddArc(new RectangleF(X + W * 0.05f, Y + H * 0.6f, H * 0.4f, H * 0.4f), 0, 180f);
            myGP.AddLines(new PointF[] {
                new PointF(X,Y+H*0.8f),
                new PointF(X,Y+H*0.48f),
                new PointF(X+W*0.04f,Y),
                new PointF(X+W*0.6f,Y),
                new PointF(X+W*0.8f,Y+H*0.4f),
                new PointF(X+W*0.97f,Y+H*0.45f),
                new PointF(X+W,Y+H*0.8f)	});
            
            Pen myPen = new Pen(cb, outLine);
            System.Drawing.Drawing2D.GraphicsPath myPath =
                new System.Drawing.Drawing2D.GraphicsPath();
            // The polygon joins all the points of the path, including the arcs' curve points, with
            // straight segments, closing the contour.
            myPath.AddPolygon(myGP.PathPoints);
            G.DrawPath(myPen, myPath);
            myGP.Dispose();
            myPath.Dispose();
            myPen.Dispose();
        }

		/// <summary>
		/// Draws the car: the body is filled with the expression or activity colour and outlined
		/// thin black, the two windows use the device colour, and the wheels use the connection
		/// colour. Nothing is drawn unless the object exists.
		/// </summary>
		private void PaintCar(Graphics G,bool newInterfase,int X,int Y,int W,int H , ColorsUnit myColors)
		{
			if(G == null) return;
			SolidBrush myBrush = new SolidBrush(Color.GreenYellow);
			if(W > 3 && H > 3)
			{
				X++;
				Y++;
				W -= 3;
				H -= 3;
			}
			if (StExist == enumStatusExist.Yes)
			{
				// Same colour selection as PaintCirc and PaintPict, so all symbols agree for a
				// given state.
				if (StExpression == enumStatusExpression.Alarm) myBrush.Color = myColors.ColBkGrdAlarm;
				else if(StExpression == enumStatusExpression.Attention) myBrush.Color = myColors.ColBkGrdAttention;
				else if(StExpression == enumStatusExpression.None) 
				{
					if (StAction == enumStatusAction.None)		myBrush.Color = myColors.ColBkGrdNone; 
					else if (StAction == enumStatusAction.Activ)	
					{
						if(newInterfase) myBrush.Color = myColors.ColBkGrdActivN;
						else myBrush.Color = myColors.ColBkGrdActiv;
					}
					else if (StAction == enumStatusAction.Rest)	
					{
						if(newInterfase)  myBrush.Color = myColors.ColBkGrdPassivN;
						else myBrush.Color = myColors.ColBkGrdPassiv;
					}
					else if(StAction == enumStatusAction.HalfActiv) myBrush.Color = myColors.ColBkGrdHalfActiv;
				}

				G.FillPolygon(myBrush, new PointF[] {
													new PointF(X,Y+H*0.48f),
													new PointF(X+W*0.04f,Y),
													new PointF(X+W*0.6f,Y),
													new PointF(X+W*0.8f,Y+H*0.4f),
													new PointF(X+W*0.97f,Y+H*0.45f),
													new PointF(X+W,Y+H*0.8f),
													new PointF(X,Y+H*0.8f)  });

                G.DrawPolygon(new Pen(Color.Black, 0.2f), new PointF[]{
													new PointF(X,Y+H*0.48f),
													new PointF(X+W*0.04f,Y),
													new PointF(X+W*0.6f,Y),
													new PointF(X+W*0.8f,Y+H*0.4f),
													new PointF(X+W*0.97f,Y+H*0.45f),
													new PointF(X+W,Y+H*0.8f),
													new PointF(X,Y+H*0.8f)  });

				if (StDevice == enumStatusDevice.None)		myBrush.Color = myColors.ColDeviceNone;
				else if (StDevice == enumStatusDevice.Normal)myBrush.Color = myColors.ColDeviceNormal;
				else if (StDevice == enumStatusDevice.Alarm) myBrush.Color = myColors.ColDeviceAlarm;

				// Left window quad, between 0.05 W and 0.35 W and in the upper part of the body.
				G.FillPolygon(myBrush, new PointF[] {
														new PointF(X+W*0.08f,Y+H*0.07f),
														new PointF(X+W*0.35f,Y+H*0.07f),
														new PointF(X+W*0.35f,Y+H*0.39f),
														new PointF(X+W*0.05f,Y+H*0.39f)	});

				// Right window quad, slanted on its right edge to follow the sloped front of the
				// body.
				G.FillPolygon(myBrush, new PointF[] {
														new PointF(X+W*0.39f,Y+H*0.07f),
														new PointF(X+W*0.59f,Y+H*0.07f),
														new PointF(X+W*0.74f,Y+H*0.39f),
														new PointF(X+W*0.39f,Y+H*0.39f)	});
				
				if (StConnect == enumStatusConnect.None)	   myBrush.Color = myColors.ColConnectNone;
				else if (StConnect == enumStatusConnect.Normal)myBrush.Color = myColors.ColConnectNormal;
				else if (StConnect == enumStatusConnect.Alarm) myBrush.Color = myColors.ColConnectAlarm;

				// Both wheels share the connection colour; each is filled and then outlined so it
				// stands out from the body.
				G.FillEllipse(myBrush,new RectangleF(X+W*0.05f,Y+H*0.6f,H*0.4f,H*0.4f));
				G.DrawEllipse(new Pen(Color.Black,0.2f),new RectangleF(X+W*0.05f,Y+H*0.6f,H*0.4f,H*0.4f));
				G.FillEllipse(myBrush,new RectangleF(X+W*0.65f,Y+H*0.6f,H*0.4f,H*0.4f));
				G.DrawEllipse(new Pen(Color.Black,0.2f),new RectangleF(X+W*0.65f,Y+H*0.6f,H*0.4f,H*0.4f));
			}
			myBrush.Dispose();
			myBrush = null;
		}

		/// <summary>
		/// Метод отвечающий за прорисовку символа обьекта на карте
		/// </summary>		
		public void PaintPict(Graphics G, bool newInterfase, bool textShow, int X, int Y, int W, int H, ColorsUnit myColors)
		{
            // Draws a square tile. The upper 82% shows the expression or activity colour, a bottom
            // strip shows the connection colour, and corner triangles mark technologist and
            // inclusion flags. A label, the name or the number, is drawn in the device colour.
            if (G == null) return;

			if(Mooved)
			{
				PaintCar(G,newInterfase,X,Y,W,H,myColors);
			}
			else
			{
				// Any exception during drawing is caught here and the tile is left partly drawn.
				try
				{
					if(G == null) return;
					SolidBrush myBrush = new SolidBrush(Color.BlueViolet);
					if (StExist == enumStatusExist.Yes)
					{
						if (StExpression == enumStatusExpression.Alarm) myBrush.Color = myColors.ColBkGrdAlarm;
						else if(StExpression == enumStatusExpression.Attention) myBrush.Color = myColors.ColBkGrdAttention;
						else if(StExpression == enumStatusExpression.None) 
						{
							if (StAction == enumStatusAction.None)		myBrush.Color = myColors.ColBkGrdNone; 
							else if (StAction == enumStatusAction.Activ)	
							{
								if(newInterfase) myBrush.Color = myColors.ColBkGrdActivN;
								else myBrush.Color = myColors.ColBkGrdActiv;
							}
							else if (StAction == enumStatusAction.Rest)	
							{
								if(newInterfase)  myBrush.Color = myColors.ColBkGrdPassivN;
								else myBrush.Color = myColors.ColBkGrdPassiv;
							}
							else if(StAction == enumStatusAction.HalfActiv) myBrush.Color = myColors.ColBkGrdHalfActiv;
						}
					
						
						// The whole tile is filled first; the split, strip, corners and text are
						// painted over it.
						G.FillRectangle(myBrush,new Rectangle(X,Y,W,H));
												
						// In the old interface, HalfActiv splits the upper area along the diagonal
						// from the top-left corner to the right edge at 0.82 H. The upper-right
						// triangle is filled with the passive colour and the lower-left one with
						// the active colour.
						if(StExpression == enumStatusExpression.None && !newInterfase &&(StAction == enumStatusAction.HalfActiv))
						{
							myBrush.Color = myColors.ColBkGrdPassiv;
							System.Drawing.Drawing2D.GraphicsPath myGP1 = new System.Drawing.Drawing2D.GraphicsPath();
							myGP1.AddLine(X,Y,X+W,Y+(int)(H*0.82));
							myGP1.AddLine(X+W,Y+(int)(H*0.82),X+W,Y);
							myGP1.AddLine(X+W,Y,X,Y);
							G.FillPath(myBrush,myGP1);
							myBrush.Color = myColors.ColBkGrdActiv;
							myGP1 = new System.Drawing.Drawing2D.GraphicsPath();
							myGP1.AddLine(X,Y,X+W,Y+(int)(H*0.82));
							myGP1.AddLine(X+W,Y+(int)(H*0.82),X,Y+(int)(H*0.82));
							myGP1.AddLine(X,Y+(int)(H*0.82),X,Y);
							G.FillPath(myBrush,myGP1);	
							myGP1.Dispose();
							myGP1 = null;
						}
						
						if (StConnect == enumStatusConnect.None)		myBrush.Color = myColors.ColConnectNone;
						else if (StConnect == enumStatusConnect.Normal)	myBrush.Color = myColors.ColConnectNormal;
						else if (StConnect == enumStatusConnect.Alarm) myBrush.Color = myColors.ColConnectAlarm;

						
						// The strip height is H minus the truncated 0.82 H; for H = 30, (int)24.6
						// = 24, so a 6-pixel strip starts at Y + 24.
						G.FillRectangle(myBrush,new Rectangle(X,Y+(int)(H*0.82),W,H-(int)(H*0.82)));
					
						// Top-left triangle with legs of H/4 and W/4, using integer division; for
						// W = 30 the horizontal leg is 7.
						if(StTechnologists == enumStatusTechnologists.Include)
						{
							myBrush.Color = Color.SteelBlue;						
							System.Drawing.Drawing2D.GraphicsPath myGP2 = new System.Drawing.Drawing2D.GraphicsPath();
							myGP2.AddLine(X,Y,X,Y+H/4);
							myGP2.AddLine(X,Y+H/4,X+W/4,Y);
							myGP2.AddLine(X+W/4,Y,X,Y);
							G.FillPath(myBrush,myGP2);	
							myGP2.Dispose();
							myGP2 = null;
						}					

						// Top-right triangle starting at W/4*3; for W = 30 that is 7*3 = 21, so
						// its horizontal leg is 9.
						if(IsIncludes)
						{
							myBrush.Color = Color.Olive;
							System.Drawing.Drawing2D.GraphicsPath myGP3 = new System.Drawing.Drawing2D.GraphicsPath();
							myGP3.AddLine(X+W,Y,X+W,Y+H/4);
							myGP3.AddLine(X+W,Y+H/4,X+W/4*3,Y);
							myGP3.AddLine(X+W/4*3,Y,X+W,Y);
							G.FillPath(myBrush,myGP3);
							myGP3.Dispose();
							myGP3 = null;
						}		
						
						// The brush keeps this device colour for the text drawn below.
						if (StDevice == enumStatusDevice.None)		myBrush.Color = myColors.ColDeviceNone;
						else if (StDevice == enumStatusDevice.Normal)myBrush.Color = myColors.ColDeviceNormal;
						else if (StDevice == enumStatusDevice.Alarm) myBrush.Color = myColors.ColDeviceAlarm;						
					}
					else
					{
						if (StExist == enumStatusExist.No) myBrush.Color = myColors.ColBkGrdNone;
						else if (StExist == enumStatusExist.Del) myBrush.Color = myColors.ColBkGrdDel;
						G.FillRectangle(myBrush,new Rectangle(X,Y,W,H));
						// A non-existing object's label uses the device-None colour.
						myBrush.Color = myColors.ColDeviceNone;
					}		
			

					// The loop grows a bold font from size 2 until the sample string is wider than
					// W, then keeps the last size that fit, capped at 94 when size 95 is reached.
					// The sample is "AbdE" when the name is shown and "0000" for the number. If
					// even size 2 is too wide, the result is 1.
					int FontSizeCalc = 2;
			
					for(int i=2;i<96;i++)//вычисляем размер шрифта по ширине при условии чтоб шрифт был квадратным
					{
						using(Font FontFotMeasure = new Font(FontGU.FontFamily, (float)i, FontStyle.Bold))
						{
							if(G.MeasureString(((textShow)?"AbdE":"0000"),FontFotMeasure).Width > W || i == 95)
							{
								FontSizeCalc = i-1;
								break;
							}
						}
					}
				
					// Sizes of 4 or less skip the label, so very small tiles show no text.
					if(FontSizeCalc > 4)
					{
						using(Font FontDraw = new Font(FontGU.FontFamily, (float)FontSizeCalc, FontStyle.Bold))
						{
							StringFormat textFormat = new StringFormat();
							textFormat.Alignment = StringAlignment.Center;
							textFormat.LineAlignment = StringAlignment.Center;
							// The label is centred in the upper 82% of the tile, above the
							// connection strip.
							RectangleF rect = new RectangleF((float)X,(float)Y,(float)W,(float)(int)(H*0.82));
							if(textShow) 	G.DrawString(Text,FontDraw,myBrush,rect,textFormat);
							else			G.DrawString(NumObj.ToString(),FontDraw,myBrush,rect,textFormat);
							textFormat.Dispose();
							textFormat = null;
						}
					}
					myBrush.Dispose();
					myBrush = null;
				}
				catch
				{
				}
			}
		}
		#endregion Прорисовка обьекта
		/// <summary>
		/// Метод для копирования данных о объекте нужен для обработки событий (всплывающие сообщения)  
		/// </summary>
		public static void CopyGuardUnit(GuardUnit SourceGU,GuardUnit DistinationGU)
		{
			// StExist is copied first because every later setter checks the destination's
			// existence state; if the source does not exist, the reset leaves the other states at
			// None. Each setter raises the destination's events, and the IDs are not copied.
			DistinationGU.StExist			= SourceGU.StExist;
			DistinationGU.StAction			= SourceGU.StAction;
			DistinationGU.StExpression		= SourceGU.StExpression;
			DistinationGU.StDevice			= SourceGU.StDevice;
			DistinationGU.StConnect			= SourceGU.StConnect;
			DistinationGU.IsIncludes	    = SourceGU.IsIncludes;
			DistinationGU.StTechnologists	= SourceGU.StTechnologists;
			DistinationGU.Level				= SourceGU.Level;
			// The name goes through the Text setter, so it is truncated to five characters again
			// and raises TextChange on the destination if it differs.
			DistinationGU.Text				= SourceGU.Text;	
			DistinationGU.StProcessing		= SourceGU.StProcessing;			
			DistinationGU.GeographCoordinat = new PointF(SourceGU.GeographCoordinat.X,SourceGU.GeographCoordinat.Y);
			// Copies the reference, so both units then add to the same history list.
			DistinationGU.HistoryGC			= SourceGU.HistoryGC;
		}
		/// <summary>
		/// Метод для сравнения объектов (используется при обработке событий)
		/// </summary>
		public static bool CompareGU(GuardUnit firstGU,GuardUnit secondGU)
		{
			// Equal only if IDs, number, every state, Level, ToolTipText, name and processing all
			// match. Location and history are not compared, and a null argument throws.
			if
				(
					(secondGU.IDObj			== firstGU.IDObj)		&&
					(secondGU.NumObj		== firstGU.NumObj)		&&
					(secondGU.StExist		== firstGU.StExist)		&&
					(secondGU.StAction		== firstGU.StAction)	&&	
					(secondGU.StExpression	== firstGU.StExpression) && 
					(secondGU.StDevice		== firstGU.StDevice)	&&	
					(secondGU.StConnect		== firstGU.StConnect)	&&	
					(secondGU.IsIncludes	== firstGU.IsIncludes)	&&	
					(secondGU.StTechnologists	== firstGU.StTechnologists) && 
					(secondGU.Level			== firstGU.Level)		&&	
					(secondGU.ToolTipText	== firstGU.ToolTipText)	&&
					(secondGU.Text			== firstGU.Text)		&&
					(secondGU.StProcessing  == firstGU.StProcessing)
				)
				return true;
			else
				return false;	
		}

		//Тип объекта подвижной или объектовой
		public bool Mooved
		{
			get{
                // IDType 0 marks a fixed object; any other value is treated as mobile.
                if (GrdObj.IDType == 0)
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }
		}

		/// <summary>
		/// Reads and writes the record's IDServer.
		/// </summary>
		public int IDCentralMonitoring
		{
            get { return GrdObj.IDServer; }
            set { GrdObj.IDServer = value; }
		}
	}


	/// <summary>
	/// Класс для хранения истории координат объекта на кождости
	/// </summary>
	public class GeographPoint
	{
		/// <summary>
		/// Both fields are set only by the constructor and exposed read-only, so a point cannot
		/// change after it is created.
		/// </summary>
		private PointF geographCoordinat;
		private DateTime timeDetection;

		public GeographPoint(PointF Coordinat, DateTime Detection)
		{
			geographCoordinat = Coordinat;
			timeDetection = Detection; 
		}

		public PointF GeographCoordinat
		{
			get {return geographCoordinat;	}
		}

		public DateTime TimeDetection
		{
			get {return timeDetection;	}
		}
	}
}
