using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Globalization;

namespace Ixtario.Monitoring
{
	/// <summary>
	/// Охраняемый объект или мобильная группа: номер, имя, координаты, состояния и пройденный путь
	/// </summary>
	public class GuardedObject
	{
		private int idObject;
		private int number;
		private PointF location;
		private List<Motion> motions = new List<Motion>();

		/// <summary>0 - объект, иначе мобильная группа</summary>
		public int IDType;
		public string Name = "";
		public int IDServer;
		public int Level;
		public bool isIncludes;

		public enumStatusExist stExist;
		public enumStatusAction stAction;
		public enumStatusExpression stExpression;
		public enumStatusDevice stDevice;
		public enumStatusConnect stConnect;
		public enumStatusTechnologists stTechnologists;
		public enumStatusProcessing stProcessing;

		public readonly ObjectStatus Status;

		public GuardedObject(int id, int num)
		{
			idObject = id;
			number = num;
			Status = new ObjectStatus(this);
		}

		public GuardedObject(int id, int num, string name, int idType, int exist, int action, int expression,
			int device, int connect, int processing, bool includes, int technologists) : this(id, num)
		{
			Name = name;
			IDType = idType;
			stExist = (enumStatusExist)exist;
			stAction = (enumStatusAction)action;
			stExpression = (enumStatusExpression)expression;
			stDevice = (enumStatusDevice)device;
			stConnect = (enumStatusConnect)connect;
			stProcessing = (enumStatusProcessing)processing;
			isIncludes = includes;
			stTechnologists = (enumStatusTechnologists)technologists;
		}

		public int IDObject
		{
			get { return idObject; }
		}

		public int Number
		{
			get { return number; }
		}

		/// <summary>
		/// X - долгота, Y - широта. A mobile group keeps each place it leaves in Motions.
		/// </summary>
		public PointF Location
		{
			get { return location; }
			set
			{
				if (IDType != 0 && !location.IsEmpty && location != value)
					motions.Add(new Motion(location, DateTime.Now));
				location = value;
			}
		}

		public string Longitude
		{
			get { return location.X.ToString(); }
		}

		public string Latitude
		{
			get { return location.Y.ToString(); }
		}

		public List<Motion> Motions
		{
			get { return motions; }
		}

		public string ToolTipText
		{
			get
			{
				return number.ToString("0000") + " " + Name + Environment.NewLine +
					"Ш " + location.Y.ToString("0.00000", CultureInfo.InvariantCulture) +
					" Д " + location.X.ToString("0.00000", CultureInfo.InvariantCulture);
			}
		}

		/// <summary>
		/// Reads a row of the local database: State (the status mask, one digit per state in the
		/// order of ObjectStatus.StatusMask), Name, Longitude, Latitude.
		/// </summary>
		public void ReloadFromLocalDB(DataRow row)
		{
			string mask = (row["State"].ToString() + "0000000").Substring(0, 7);
			stExist = (enumStatusExist)(mask[0] - '0');
			stAction = (enumStatusAction)(mask[1] - '0');
			stExpression = (enumStatusExpression)(mask[2] - '0');
			stDevice = (enumStatusDevice)(mask[3] - '0');
			stConnect = (enumStatusConnect)(mask[4] - '0');
			stProcessing = (enumStatusProcessing)(mask[5] - '0');
			stTechnologists = (enumStatusTechnologists)(mask[6] - '0');
			Name = row["Name"].ToString();
			float lon = row.IsNull("Longitude") ? 0f : Convert.ToSingle(row["Longitude"]);
			float lat = row.IsNull("Latitude") ? 0f : Convert.ToSingle(row["Latitude"]);
			Location = new PointF(lon, lat);
		}

		/// <summary>
		/// Состояния объекта одной строкой
		/// </summary>
		public class ObjectStatus
		{
			private readonly GuardedObject owner;

			internal ObjectStatus(GuardedObject owner)
			{
				this.owner = owner;
			}

			/// <summary>
			/// Seven digits: exist, action, expression, device, connect, processing, technologists.
			/// </summary>
			public string StatusMask
			{
				get
				{
					return ((int)owner.stExist).ToString() + (int)owner.stAction + (int)owner.stExpression +
						(int)owner.stDevice + (int)owner.stConnect + (int)owner.stProcessing + (int)owner.stTechnologists;
				}
			}
		}

		/// <summary>
		/// Точка пути мобильной группы
		/// </summary>
		public class Motion
		{
			public readonly PointF Location;
			public readonly DateTime MotionTime;

			public Motion(PointF location, DateTime motionTime)
			{
				Location = location;
				MotionTime = motionTime;
			}
		}
	}
}
