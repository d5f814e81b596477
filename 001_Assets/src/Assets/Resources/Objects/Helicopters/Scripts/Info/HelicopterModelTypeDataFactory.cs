// HelicopterModelTypeDataFactory named bare, as the global files name it, is this factory of
// helicopter data.
global using HelicopterModelTypeDataFactory = Assets.Resources.Objects.Helicopters.Scripts.Info.HelicopterModelTypeDataFactory;

using Assets.Resources.Objects.Helicopters.Scripts.Info.Data;

namespace Assets.Resources.Objects.Helicopters.Scripts.Info
{
	/// <summary>
	/// Hands out one lazily built data object per helicopter model. Each object is cached in the
	/// private fields below and reached only through the private properties, so repeated requests
	/// for a model return the same instance until CleareAllHelicopter drops the cache.
	/// </summary>
	public static class HelicopterModelTypeDataFactory
	{
		#region private static fields

		/// <summary>
		/// Each cached field starts null and is filled by its matching property on first request;
		/// null only means the object has not been built since start-up or since the last clear.
		/// </summary>
		private static Ka52Data ka52DataInstance;

		private static Ka58Data ka58DataInstance;

		private static Mi24Data mi24DataInstance;

		private static Mi28Data mi28DataInstance;

		private static Ah64Data ah64DataInstance;

		private static Uh1Data uh1DataInstance;

		private static Rah66Data rah66DataInstance;

		private static As332Data as332DataInstance;

		private static Pah2Data pah2DataInstance;

		private static Ah1WData ah1WDataInstance;

		private static Mi8Data mi8DataInstance;

		private static Md500Data md500DataInstance;

		private static Ka50Data ka50DataInstance;

		private static Uh60Data uh60DataInstance;

		private static At99Data at99DataInstance;

		private static X2Data x2DataInstance;

		private static Ch14Data ch14DataInstance;

		private static W3AData w3ADataInstance;
		
		private static LynxData lynxDataInstance;

		private static Csh2Data csh2DataInstance;

		private static Rah66ShambiData rah66ShambiDataInstance;

		private static Ka85Data ka85DataInstance;

		#endregion

		#region Public methods

		/// <summary>
		/// Возвращает Data для определённой модели вертолётов.
		/// </summary>
		public static HelicopterModelTypeDataBase GetHelicopterModelTypeData(HelicopterModelType helicopterModelType)
		{
			// Md500 is the fallback for any enum value not listed in the switch. Because this
			// property is read before the switch, every call builds or fetches the Md500 object,
			// even when another model is asked for.
			HelicopterModelTypeDataBase helicopterModelTypeDataBase = Md500DataInstance;
			// Each listed model maps to its own property. A model added to the enum also needs a
			// field, a property, a case here and a line in CleareAllHelicopter; without the case
			// it gets Md500's object, and without the clear line its cache is never dropped.
			switch (helicopterModelType)
			{
				case HelicopterModelType.Ka52:
					helicopterModelTypeDataBase = Ka52DataInstance;
					break;
				case HelicopterModelType.Ka58:
					helicopterModelTypeDataBase = Ka58DataInstance;
					break;
				case HelicopterModelType.Mi24:
					helicopterModelTypeDataBase = Mi24DataInstance;
					break;
				case HelicopterModelType.Mi28:
					helicopterModelTypeDataBase = Mi28DataInstance;
					break;
				case HelicopterModelType.Ah64:
					helicopterModelTypeDataBase = Ah64DataInstance;
					break;
				case HelicopterModelType.Uh1:
					helicopterModelTypeDataBase = Uh1DataInstance;
					break;
				case HelicopterModelType.Rah66:
					helicopterModelTypeDataBase = Rah66DataInstance;
					break;
				case HelicopterModelType.As332:
					helicopterModelTypeDataBase = As332DataInstance;
					break;
				case HelicopterModelType.Pah2:
					helicopterModelTypeDataBase = Pah2DataInstance;
					break;
				case HelicopterModelType.Ah1W:
					helicopterModelTypeDataBase = Ah1WDataInstance;
					break;
				case HelicopterModelType.Mi8:
					helicopterModelTypeDataBase = Mi8DataInstance;
					break;
				case HelicopterModelType.Md500:
					helicopterModelTypeDataBase = Md500DataInstance;
					break;
				case HelicopterModelType.Ka50:
					helicopterModelTypeDataBase = Ka50DataInstance;
					break;
				case HelicopterModelType.Uh60:
					helicopterModelTypeDataBase = Uh60DataInstance;
					break;
				case HelicopterModelType.At99:
					helicopterModelTypeDataBase = At99DataInstance;
					break;
				case HelicopterModelType.X2:
					helicopterModelTypeDataBase = X2DataInstance;
					break;
				case HelicopterModelType.Ch14:
					helicopterModelTypeDataBase = Ch14DataInstance;
					break;
				case HelicopterModelType.W3A:
					helicopterModelTypeDataBase = W3ADataInstance;
					break;
                case HelicopterModelType.Lynx:
                    helicopterModelTypeDataBase = LynxDataInstance;
                    break;
                case HelicopterModelType.Csh2:
                    helicopterModelTypeDataBase = Csh2DataInstance;
                    break;
                case HelicopterModelType.Rah66Shambi:
                    helicopterModelTypeDataBase = Rah66ShambiDataInstance;
                    break;
                // Ka85 is the last case; any enum value not matched above keeps the Md500 result
                // set before the switch.
                case HelicopterModelType.Ka85:
                    helicopterModelTypeDataBase = Ka85DataInstance;
                    break;
            }

			// The result is the shared cached instance, so a change a caller makes to it is seen
			// by every later caller for that model until the cache is cleared.
			return helicopterModelTypeDataBase;
		}

		#endregion

		#region Private properties

		/// <summary>
		/// Lazy getter: it builds the object on the first read and returns the stored one
		/// afterwards. Every other model property follows this pattern except W3ADataInstance.
		/// </summary>
		private static Ka52Data Ka52DataInstance
		{
			get
			{
				// The null check is the only marker of whether the object exists, so after a clear
				// the next read simply constructs a new one.
				if (ka52DataInstance == null)
				{
					ka52DataInstance = new Ka52Data();
				}

				return ka52DataInstance;
			}
		}

		private static Ka58Data Ka58DataInstance
		{
			get
			{
				if (ka58DataInstance == null)
				{
					ka58DataInstance = new Ka58Data();
				}

				return ka58DataInstance;
			}
		}

		private static Mi24Data Mi24DataInstance
		{
			get
			{
				if (mi24DataInstance == null)
				{
					mi24DataInstance = new Mi24Data();
				}

				return mi24DataInstance;
			}
		}

		private static Mi28Data Mi28DataInstance
		{
			get
			{
				if (mi28DataInstance == null)
				{
					mi28DataInstance = new Mi28Data();
				}

				return mi28DataInstance;
			}
		}

		private static Ah64Data Ah64DataInstance
		{
			get
			{
				if (ah64DataInstance == null)
				{
					ah64DataInstance = new Ah64Data();
				}

				return ah64DataInstance;
			}
		}

		private static Uh1Data Uh1DataInstance
		{
			get
			{
				if (uh1DataInstance == null)
				{
					uh1DataInstance = new Uh1Data();
				}

				return uh1DataInstance;
			}
		}

		private static Rah66Data Rah66DataInstance
		{
			get
			{
				if (rah66DataInstance == null)
				{
					rah66DataInstance = new Rah66Data();
				}

				return rah66DataInstance;
			}
		}

		private static As332Data As332DataInstance
		{
			get
			{
				if (as332DataInstance == null)
				{
					as332DataInstance = new As332Data();
				}

				return as332DataInstance;
			}
		}

		private static Pah2Data Pah2DataInstance
		{
			get
			{
				if (pah2DataInstance == null)
				{
					pah2DataInstance = new Pah2Data();
				}

				return pah2DataInstance;
			}
		}

		private static Ah1WData Ah1WDataInstance
		{
			get
			{
				if (ah1WDataInstance == null)
				{
					ah1WDataInstance = new Ah1WData();
				}

				return ah1WDataInstance;
			}
		}

		private static Mi8Data Mi8DataInstance
		{
			get
			{
				if (mi8DataInstance == null)
				{
					mi8DataInstance = new Mi8Data();
				}

				return mi8DataInstance;
			}
		}

		private static Md500Data Md500DataInstance
		{
			get
			{
				if (md500DataInstance == null)
				{
					md500DataInstance = new Md500Data();
				}

				return md500DataInstance;
			}
		}

		private static Ka50Data Ka50DataInstance
		{
			get
			{
				if (ka50DataInstance == null)
				{
					ka50DataInstance = new Ka50Data();
				}

				return ka50DataInstance;
			}
		}

		private static Uh60Data Uh60DataInstance
		{
			get
			{
				if (uh60DataInstance == null)
				{
					uh60DataInstance = new Uh60Data();
				}

				return uh60DataInstance;
			}
		}

		private static At99Data At99DataInstance
		{
			get
			{
				if (at99DataInstance == null)
				{
					at99DataInstance = new At99Data();
				}

				return at99DataInstance;
			}
		}

		private static X2Data X2DataInstance
		{
			get
			{
				if (x2DataInstance == null)
				{
					x2DataInstance = new X2Data();
				}

				return x2DataInstance;
			}
		}

		private static Ch14Data Ch14DataInstance
		{
			get
			{
				if (ch14DataInstance == null)
				{
					ch14DataInstance = new Ch14Data();
				}

				return ch14DataInstance;
			}
		}

		/// <summary>
		/// Unlike the other properties, this one clears the whole cache before building its own
		/// object.
		/// </summary>
		private static W3AData W3ADataInstance
		{
			get
			{
				if (w3ADataInstance == null)
				{
					// The first W3A request after start-up or after a clear discards every cached
					// model object. Later requests for other models then build fresh instances,
					// while objects already handed out stay with their callers. The W3A object is
					// stored after the clear, so further W3A requests return it without clearing
					// again.
					CleareAllHelicopter();
					w3ADataInstance = new W3AData();
				}

				return w3ADataInstance;
			}
		}		



		private static LynxData LynxDataInstance
		{
			get
			{
				if (lynxDataInstance == null)
				{
					lynxDataInstance = new LynxData();
				}

				return lynxDataInstance;
			}
		}

        private static Csh2Data Csh2DataInstance
        {
            get
            {
                if (csh2DataInstance == null)
                {
                    csh2DataInstance = new Csh2Data();
                }

                return csh2DataInstance;
            }
        }


        private static Rah66ShambiData Rah66ShambiDataInstance
        {
            get
            {
                if (rah66ShambiDataInstance == null)
                {
                    rah66ShambiDataInstance = new Rah66ShambiData();
                }

                return rah66ShambiDataInstance;
            }
        }

        private static Ka85Data Ka85DataInstance
        {
            get
            {
                if (ka85DataInstance == null)
                {
                    ka85DataInstance = new Ka85Data();
                }

                return ka85DataInstance;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Sets all 22 cached fields to null and builds nothing. Each model's object is recreated
        /// by its property the next time GetHelicopterModelTypeData asks for it.
        /// </summary>
        public static void CleareAllHelicopter()
		{
			ka52DataInstance = null;

			ka58DataInstance = null;

			mi24DataInstance = null;

			mi28DataInstance = null;

			ah64DataInstance = null;

			uh1DataInstance = null;

			rah66DataInstance = null;

			as332DataInstance = null;

			pah2DataInstance = null;

			ah1WDataInstance = null;

			mi8DataInstance = null;

			md500DataInstance = null;

			ka50DataInstance = null;

			uh60DataInstance = null;

			at99DataInstance = null;

			x2DataInstance = null;

			ch14DataInstance = null;

			// Because the W3A field is cleared as well, the next W3A request clears the whole
			// cache once more.
			w3ADataInstance = null;

			lynxDataInstance = null;
            
            csh2DataInstance = null;
            
            rah66ShambiDataInstance = null;

            ka85DataInstance = null;
        }

		#endregion
	}
}
