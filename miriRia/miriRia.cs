/*
 * Holds two independent pieces: a queued, double-buffered drawing surface for a Windows Forms
 * control, and a TCP client that drives a projector with binary frames and short text commands,
 * plus a helper that finds a non-primary monitor. Drawing callers post requests to NetGraphics.
 * RenderGraphics then drops work made obsolete by the latest clear, draws the rest into an
 * offscreen bitmap, and refreshes the owner so its Paint handler copies the bitmap to the screen.
 * Projector callers create a concrete control such as ProjectionDesignF3ProjectorControl, call
 * Initialize to connect, fill m_Operation through its SetGet/SetSet methods, and call
 * OperationSend, which decodes the reply into m_Result. The subclass supplies the operation-id
 * table and the text commands, while the base class owns the socket and the frame layout.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Threading;
using System.Net;
using System.Net.Sockets;
using System.Text;


namespace miriRia
{
	/// <summary>
	/// Base for anything NetGraphics can draw. Draw receives a Graphics bound to the offscreen
	/// bitmap, and NetGraphics calls Dispose right after drawing the object; the default Dispose
	/// does nothing.
	/// </summary>
	public abstract class GraphicsObject
	{
		public GraphicsObject()
		{
		}

		public abstract void Draw(System.Drawing.Graphics g);

		public virtual void Dispose() {;}
	}

	public class GDILine : GraphicsObject
	{
		Color m_Color;
		int m_X1;
		int m_Y1;
		int m_X2;
		int m_Y2;

		public GDILine(Color color, int x1, int y1, int x2, int y2)
		{
			m_Color = color;
			m_X1 = x1;
			m_Y1 = y1;
			m_X2 = x2;
			m_Y2 = y2;
		}

		public override void Draw(Graphics g)
		{
			// The pen is created for each draw and released by using, so a GDILine holds no GDI
			// resource between draws and needs no Dispose override.
			using (Pen pen = new Pen(m_Color))
			{
				g.DrawLine(pen, m_X1, m_Y1, m_X2, m_Y2);
			}
		}
	}

	public class NetGraphics
	{
		private Control m_Owner;
		private Point m_Destination;

		private Bitmap m_OffscreenBitmap = null;
		private ArrayList m_RequestQueue = null;

		/// <summary>
		/// The bitmap takes the owner's size at this moment and is never resized. After a later
		/// resize the bitmap keeps the old size, and PaintEvent draws only that much.
		/// </summary>
		public NetGraphics(Control owner)
		{
			// Store off the owner
			m_Owner = owner;
			// Create the off screen bitmap
			CreateOffscreenBitmap();
			ClearOffscreenBitmap();

			// From here on, every repaint of the owner copies the bitmap, including repaints
			// caused by the system rather than by RenderGraphics.
			m_Owner.Paint += new System.Windows.Forms.PaintEventHandler(this.PaintEvent);

			// Allocate the collection to hold the request queue
			m_RequestQueue = new ArrayList();
		}

		/// <summary>
		/// Nulls the field after disposing it, and PaintEvent checks that field, so later repaints
		/// draw nothing; the Paint subscription itself stays in place.
		/// </summary>
		public virtual void Dispose()
		{
			m_OffscreenBitmap.Dispose();
			m_OffscreenBitmap = null;

			System.GC.Collect(); // not good but here
		}

		/// <summary>
		/// Only queues the request; nothing is drawn until RenderGraphics. Request is filled field
		/// by field on an unassigned local, which C# allows only for a struct, so the ArrayList
		/// holds a boxed copy.
		/// </summary>
		public void PostRequest(Task task, object objectToBeDrawn)
		{
			Request request;
			request.task = task;
			request.objectToBeDrawn = objectToBeDrawn;

			m_RequestQueue.Add(request);
		}

		/// <summary>
		/// The parameter shadows the field of the same name, hence the this. qualifier. The owner
		/// must be a Form: on every non-empty render the cast after pruning throws
		/// InvalidCastException otherwise, and it makes the window topmost.
		/// </summary>
		public void RenderGraphics(Point m_Destination)
		{
			this.m_Destination = m_Destination;

			if (m_RequestQueue.Count == 0)
			{
				// To insure everything is up to date, like position of the image window.
				m_Owner.Refresh();
				return;
			}

			// Look for a clear so anything
			// before is just wasted time
			bool bFoundClear = false;
			// Scans from the newest request backwards. Once the newest Clear is found, everything
			// older is removed and the Clear itself stays. Example: [Draw A, Clear, Draw B, Clear,
			// Draw C] becomes [Clear, Draw C].
			for( int i=m_RequestQueue.Count-1; i>=0; i-- )
			{
				if (bFoundClear)
				{
					// Removing while walking downward shifts only entries already visited, so the
					// indices still to visit stay valid.
					m_RequestQueue.RemoveAt(i);
				}
				else
				{
					Request request;
					request = (Request)m_RequestQueue[i];
					if (request.task == Task.Clear)
					{
						bFoundClear = true;
					}
				}
			}

			((Form)m_Owner).TopMost = true;

			// Render the request in the queue
			for( int i=0; i<m_RequestQueue.Count ; i++ )
			{
				Request request;
				request = (Request) m_RequestQueue[i];

				// After pruning, at most one Clear remains, at index 0, so the bitmap is wiped to
				// black once before the remaining draws.
				switch (request.task)
				{
					case Task.None:
						continue;
					case Task.Clear:
						ClearOffscreenBitmap();
						continue;
					case Task.Draw:
	                {
						// A payload that is not a GraphicsObject is skipped silently. A drawn
						// object is disposed at once, so posting the same object twice calls its
						// Dispose twice.
						GraphicsObject graphicsObject = request.objectToBeDrawn as GraphicsObject;
						if (graphicsObject == null)
						{
							continue;
						}
						DrawGraphicsObjectToOffscreenBitmap(graphicsObject);
						graphicsObject.Dispose();
						continue;
	                }
					// DrawArray is the only case that leaves the switch and reaches the list code
					// below; every other case continues the loop.
					case Task.DrawArray:
						break;
					default:
						continue;
				}

				// A payload that is not an ArrayList is skipped. The foreach casts each element to
				// GraphicsObject, so an element of another type throws InvalidCastException before
				// the queue is cleared, while null elements are skipped.
				ArrayList list = request.objectToBeDrawn as ArrayList;
				if (list != null)
				{
					foreach(GraphicsObject graphicsObject in list)
					{
						if (graphicsObject != null)
						{
							DrawGraphicsObjectToOffscreenBitmap(graphicsObject);
							graphicsObject.Dispose();
						}
					}
				}
				list = null;
			}
			// Requests are consumed here, so a later RenderGraphics with nothing posted only
			// refreshes the owner.
			m_RequestQueue.Clear();

			// Move the rendering from the offscreen bitmap to the screen
			// in the next refresh cycle (system will do it )
			m_Owner.Refresh();
		}


		/// <summary>
		/// Control.Width and Height are the outer size, including borders and the title bar on a
		/// Form, so the bitmap covers at least the client area.
		/// </summary>
		private void CreateOffscreenBitmap()
		{
			int cx = m_Owner.Width;	// width of client area
            int cy = m_Owner.Height;	// height of client area
			m_OffscreenBitmap = new Bitmap(cx,cy);
		}

		private void ClearOffscreenBitmap()
		{
			// Clear the bitmap
			Graphics offscreenGraphics = Graphics.FromImage(m_OffscreenBitmap);
			offscreenGraphics.Clear(Color.Black);
			offscreenGraphics.Dispose();
		}
		/// <summary>
		/// Uses a fresh Graphics for each object and disposes it afterwards, so no Graphics on the
		/// bitmap outlives a single draw.
		/// </summary>
		private void DrawGraphicsObjectToOffscreenBitmap(GraphicsObject obj)
		{
			// Create a graphics object allowing us to draw onto the bitmap
			Graphics graphics = Graphics.FromImage(m_OffscreenBitmap);
		
			// Let the icononographic draw itself
			obj.Draw(graphics);

			// Destroy the graphics instance from memory
			graphics.Dispose();
		}
		private void PaintEvent(Object sender, PaintEventArgs e)
		{
			// Draw the offscreen bitmap onto the visible area
			if (m_OffscreenBitmap != null)
			{
				// Copies at the client origin at the bitmap's own size; the stored m_Destination
				// plays no part here.
				e.Graphics.DrawImage(m_OffscreenBitmap,0, 0);
			}
	    }


	} // end of NetGraphics

    /// <summary>
    /// Supplies the F3 operation-id table through its nested Operation, and the shutter and iris
    /// text commands. These commands use the socket, so Initialize must have run first.
    /// </summary>
    public class ProjectionDesignF3ProjectorControl : ProjectionDesignProjectorControlBase
    {
        
        public class Operation : ProjectionDesignProjectorControlBase.OperationBase
        {
            /// <summary>
            /// The base constructor runs Reset before this line. Reset does not touch m_OPIDs, so
            /// the table assigned here survives later Reset calls.
            /// </summary>
            public Operation()
            {
                m_OPIDs = new OPID();
            }

            /// <summary>
            /// OperationSend uses this to build m_Result, so a reply is decoded with the same F3 id
            /// table and OPIDToString and ValueToString can name its fields.
            /// </summary>
            public override ProjectionDesignProjectorControlBase.OperationBase CreateNewOperation()
            {
                return new ProjectionDesignF3ProjectorControl.Operation();
            }

            public class OPID : ProjectionDesignProjectorControlBase.OperationBase.OPIDBase
            {
                public OPID()
                    : base()
                {
                    // Each id is written to bytes 8-9 of the frame by Serialize. The ids need to
                    // be distinct, because OPIDToString and ValueToString compare against them in
                    // a fixed order and the first match wins.
                    Source = 0x4401;
                    Gamma = 0x0290;
                    ColorTemp = 0x4407;
                    RedColorTemp = 0x4016;
                    GreenColorTemp = 0x4017;
                    BlueColorTemp = 0x4018;
                    RedBrightness = 0x4005;
                    RedContrast = 0x4006;
                    GreenBrightness = 0x4007;
                    GreenContrast = 0x4008;
                    BlueBrightness = 0x4009;
                    BlueContrast = 0x400A;
                    WhiteBoost = 0x02BC;
                    PowerOn = 0x29C;
                }
            }
        }
        public override void ShutterOpen()
        {
            // Each text command ends with 0x0D, a carriage return. The reply bytes returned by
            // SendShortMessage are discarded.
            SendShortMessage(":SHUT 0" + "\x0D");
        }
        public override void ShutterClose()
        {
            SendShortMessage(":SHUT 1" + "\x0D");
        }
        public override void IrisOpen()
        {
            SendShortMessage(":IROP 3" + "\x0D");
        }
        public override void IrisClose()
        {
            SendShortMessage(":IRCL 3" + "\x0D");
        }

        public ProjectionDesignF3ProjectorControl()
        {
            m_Operation = new Operation();
        }
    }

	public abstract class ProjectionDesignProjectorControlBase
	{
		public abstract class OperationBase
		{
			/// <summary>
			/// These codes are written to byte 7 of the frame, and OperationToString maps them back
			/// to names.
			/// </summary>
			private enum eOPER : int
			{
				Set = 1,
				Get = 2,
				Increment = 3,
				Decrement = 4,
				Descriptor = 7
			}
			/// <summary>
			/// These public fields mirror the frame positions written by Serialize and read by
			/// DeSerialize.
			/// </summary>
			public byte[] m_eOpType;
			public byte m_eOperation;
			public ushort m_opId;
			public byte m_opValid;
			public ushort m_value;
			public uint m_uiMin;
			public uint m_uiMax;
			public uint m_uiInc;

            public abstract class OPIDBase
            {
                public ushort Source;
                public ushort Gamma;
                public ushort ColorTemp;

                public ushort RedColorTemp;
                public ushort GreenColorTemp;
                public ushort BlueColorTemp;

                public ushort RedBrightness;
                public ushort RedContrast;
                public ushort GreenBrightness;
                public ushort GreenContrast;
                public ushort BlueBrightness;
                public ushort BlueContrast;

                public ushort WhiteBoost;
                public ushort PowerOn;
            }

            /// <summary>
            /// Null in the base class and assigned by the subclass constructor. Every
            /// SetGet…/SetSet… method and the …ToString helpers read it.
            /// </summary>
            protected OPIDBase m_OPIDs;

            public OperationBase()
			{
				this.Reset();

			}

            public abstract OperationBase CreateNewOperation();
            #region String to Types

            static System.Collections.Hashtable SourceTypes ;
            static System.Collections.Hashtable GammaTypes ;
            static System.Collections.Hashtable ColorTempTypes;
            /// <summary>
            /// Keys use string equality, so name lookups are case-sensitive. Values are stored as
            /// boxed ushorts, which the (ushort) unboxing casts in the Set methods and reverse
            /// lookups rely on.
            /// </summary>
            static OperationBase()
            {
                SourceTypes = new System.Collections.Hashtable();
                SourceTypes.Add("VGA1", (ushort)0x00);
                SourceTypes.Add("VGA2", (ushort)0x1);
                SourceTypes.Add("DVI" , (ushort)0x2);
                SourceTypes.Add("S-Video", (ushort)0x4);
                SourceTypes.Add("Composite", (ushort)0x5);
                SourceTypes.Add("Component", (ushort)0x6);

                GammaTypes = new System.Collections.Hashtable();
                GammaTypes.Add("Film1", (ushort)0x00);
                GammaTypes.Add("Film2", (ushort)0x01);
                GammaTypes.Add("Video1", (ushort)0x02);
                GammaTypes.Add("Video2" , (ushort)0x03);
                GammaTypes.Add("Computer1" , (ushort)0x07);
                GammaTypes.Add("Computer2" , (ushort)0x08);

                ColorTempTypes = new System.Collections.Hashtable();

                ColorTempTypes.Add("6500k", (ushort)0x02);
                ColorTempTypes.Add("7300k", (ushort)0x01);
                ColorTempTypes.Add("9300k", (ushort)0x00);
                ColorTempTypes.Add("Custom", (ushort)0x04);

            }

            /// <summary>
            /// These helpers set only the operation byte. Each public SetGetX or SetSetX pairs one
            /// of them with an id.
            /// </summary>
            private void SetGet()
			{
				this.m_eOperation = (byte) eOPER.Get;
			}
			private void SetSet()
			{
				this.m_eOperation = (byte) eOPER.Set ;
			}
			private void SetIncrement()
			{
				this.m_eOperation = (byte) eOPER.Increment ;
			}
			private void SetDecrement()
			{
				this.m_eOperation = (byte) eOPER.Decrement ;
			}
			private void SetDescriptor()
			{
				this.m_eOperation = (byte) eOPER.Descriptor ;
			}
			#endregion
			#region Public Methods
			/// <summary>
			/// Zeroes every field except the fixed header and leaves m_OPIDs alone. The Set methods
			/// never call Reset, so a value from an earlier SetSet stays in m_value until Reset
			/// runs.
			/// </summary>
			public void Reset()
			{
				this.m_eOpType = new byte[7] {
					// This is always the same for an IDENTITY frame
					0xBE,
					0xEF,
					0x03,
					0x19,
					0, 0, 0};
				this.m_eOperation = 0;
				this.m_opId = 0;
				this.m_opValid = 0;
				this.m_value = 0;
				this.m_uiMin = 0;
				this.m_uiMax = 0;
				this.m_uiInc = 0;
			}
			public void SetGetSource()
			{
				SetGet() ;
				m_opId = this.m_OPIDs.Source;
			}
			public void SetSetSource(string source)
			{
				this.SetSet() ;
				this.m_opId = this.m_OPIDs.Source;
                // An unknown name leaves m_value unchanged. Example: after Reset,
                // SetSetSource("vga1") misses the case-sensitive key "VGA1", m_value stays 0, and
                // the frame carries the same code as "VGA1".
                if (SourceTypes.ContainsKey(source))
                    m_value = (ushort)SourceTypes[source];
			}
			public void SetGetGamma()
			{
				SetGet();
				this.m_opId = this.m_OPIDs.Gamma;
			}
			public void SetSetGamma(string source)
			{
				SetSet();
				this.m_opId = this.m_OPIDs.Gamma;
                if (GammaTypes.ContainsKey(source))
                    m_value = (ushort)GammaTypes[source];
			}
			public void SetGetColorTemp()
			{
				SetGet();
				this.m_opId = this.m_OPIDs.ColorTemp;
			}
			public void SetSetColorTemp(string source)
			{
				SetSet();
				this.m_opId = this.m_OPIDs.ColorTemp;
                if (ColorTempTypes.ContainsKey(source))
                    m_value = (ushort)ColorTempTypes[source];
			}
			public void SetGetRedColorTemp()
			{
				SetGet();
				this.m_opId = this.m_OPIDs.RedColorTemp;
			}
			public void SetSetRedColorTemp(ushort val)
			{
				SetSet();
				m_opId = this.m_OPIDs.RedColorTemp;
				m_value = val;
			}
			public void SetGetGreenColorTemp()
			{
				SetGet();
				m_opId = this.m_OPIDs.GreenColorTemp;
			}
			public void SetSetGreenColorTemp(ushort val)
			{
				SetSet();
				m_opId = this.m_OPIDs.GreenColorTemp;
				m_value = val;
			}
			public void SetGetBlueColorTemp()
			{
				SetGet();
				m_opId = this.m_OPIDs.BlueColorTemp;
			}
			public void SetSetBlueColorTemp(ushort val)
			{
				SetSet();
				m_opId = this.m_OPIDs.BlueColorTemp;
				m_value = val;
			}
			public void SetGetRedBrightness()
			{
				SetGet();
				m_opId = this.m_OPIDs.RedBrightness;
			}
			public void SetSetRedBrightness(ushort val)
			{
				SetSet();
				m_opId = this.m_OPIDs.RedBrightness;
				m_value = val;
			}
			public void SetGetRedContrast()
			{
				SetGet();
				m_opId = this.m_OPIDs.RedContrast;
			}
			public void SetSetRedContrast(ushort val)
			{
				SetSet();
				m_opId = this.m_OPIDs.RedContrast;
				m_value = val;
			}
			public void SetGetGreenBrightness()
			{
				SetGet();
				m_opId = this.m_OPIDs.GreenBrightness;
			}
			public void SetSetGreenBrightness(ushort val)
			{
				SetSet();
				m_opId =this.m_OPIDs.GreenBrightness;
				m_value = val;
			}
			public void SetGetGreenContrast()
			{
				SetGet();
				m_opId = this.m_OPIDs.GreenContrast;
			}
			public void SetSetGreenContrast(ushort val)
			{
				SetSet();
				m_opId = this.m_OPIDs.GreenContrast;
				m_value = val;
			}
			public void SetGetBlueBrightness()
			{
				SetGet();
				m_opId = this.m_OPIDs.BlueBrightness;
			}
			public void SetSetBlueBrightness(ushort val )
			{
				SetSet();
				m_opId = this.m_OPIDs.BlueBrightness;
				m_value = val;
			}
			public void SetGetBlueContrast()
			{
				SetGet();
				m_opId = this.m_OPIDs.BlueContrast;
			}
			public void SetSetBlueContrast(ushort val)
			{
				SetSet();
				m_opId = this.m_OPIDs.BlueContrast;
				m_value = val;
			}
			public void SetGetWhiteBoost()
			{
				SetGet();
				m_opId = this.m_OPIDs.WhiteBoost;
			}
			public void SetSetWhiteBoost(ushort val)
			{
				SetSet();
				m_opId = this.m_OPIDs.WhiteBoost;
				m_value = val;
			}
			public void SetGetPowerOn()
			{
				SetGet();
				m_opId = this.m_OPIDs.PowerOn;
			}
			public void SetSetPowerOn(Boolean bOn)
			{
				SetSet();
				m_opId = this.m_OPIDs.PowerOn;
				if (bOn)
				{
					m_value = 0x1;
				}
				else
				{
					m_value = 0x0;
				}
			}
			/// <summary>
			/// Sends a Descriptor request with the RedColorTemp id; ToString shows the Min, Max and
			/// Inc from the reply.
			/// </summary>
			public void SetGetColorTempRange()
			{
				SetDescriptor();
				m_opId = m_OPIDs.RedColorTemp;
			}
			/// <summary>
			/// A Descriptor request for the RedContrast id; the reply carries the range in min, max
			/// and inc.
			/// </summary>
			public void SetGetContrastRange()
			{
				SetDescriptor();
				m_opId = m_OPIDs.RedContrast;
			}
			/// <summary>
			/// Builds a 32-byte frame with this layout: bytes 0-6 header, 7 operation, 8-9 id, 10
			/// valid flag, 11-15 zero, 16-17 value, 18-19 zero, 20-23 min, 24-27 max, 28-31 inc.
			/// </summary>
			public byte[] Serialize()
			{
				byte[] messageout  = new byte[32] ;

				for(int i = 0;i < 7;i++)
				{
					messageout[i] = this.m_eOpType[i];
				}
				messageout[7] = 		this.m_eOperation; 
				// BitConverter uses machine byte order, which is little-endian on x86/x64.
				// Example: id 0x4401 becomes byte 8 = 0x01 and byte 9 = 0x44.
				byte[] temp1 = 	System.BitConverter.GetBytes(this.m_opId); 
				for(int i =0; i< 2;i++)
				{
					messageout[8 + i] = temp1[i];
				}
				messageout[10] = this.m_opValid;
				// A new array already starts zeroed, so these loops only make the reserved bytes
				// explicit.
				for (int i =11;i<16;i++)
				{
					messageout[i] = 0;
				}

				byte[] temp2 =  System.BitConverter.GetBytes(this.m_value);
				for (int i = 0;i< temp2.Length;i ++)
				{
					messageout[16+i]= temp2[i];
				}
				for(int i = 0;i<2 ;i++)
				{
					messageout[18+i] = 0;
				}
				byte[] temp3 = 	System.BitConverter.GetBytes(this.m_uiMin);
				for (int i = 0;i < temp3.Length ; i ++)
				{
					messageout[20 + i] = temp3[i];
				}
				byte[] temp4 = System.BitConverter.GetBytes(this.m_uiMax);
				for (int i = 0;i<temp4.Length ; i++)
				{
					messageout[24 + i] = temp4[i];
				}
				byte[] temp5 = System.BitConverter.GetBytes(this.m_uiInc);
				for (int i = 0;i<temp5.Length ; i++)
				{
					messageout[28 + i] = temp5[i];
				}

				return messageout;
			}
			/// <summary>
			/// Reads every field one byte later than Serialize writes it, and byte 0 is ignored.
			/// The id comes from bytes 9-10, the value from 17-18 and inc from 29-32, so mess needs
			/// at least 33 bytes.
			/// </summary>
			public void DeSerialize(byte[] mess)
			{
				for (int i = 1;i < 8; i++)
				{
					m_eOpType[i-1] = mess[i];
				}
				m_eOperation = mess[8];
				m_opId = BitConverter.ToUInt16(mess,9);
				m_opValid = mess[11];
				m_value = BitConverter.ToUInt16(mess,17) ;
				m_uiMin = BitConverter.ToUInt32(mess,21);
				m_uiMax = BitConverter.ToUInt32(mess,25);
				m_uiInc = BitConverter.ToUInt32(mess,29);

			}
            /// <summary>
            /// Any byte outside the five known codes, including the 0 left by Reset, yields
            /// "UNKNOWN".
            /// </summary>
            public string OperationToString()
            {
                string sResult = "UNKNOWN";


                switch(m_eOperation)
                {
                    case (byte)eOPER.Set:
                        sResult = "SET" ;
                        break;
                    case (byte)eOPER.Get:
                        sResult = "GET" ;
                        break;
                    case (byte)eOPER.Increment:
                        sResult = "INCREMENT" ;
                        break;
                    case (byte)eOPER.Decrement:
                        sResult = "DECREMENT" ;
                        break;
                    case (byte)eOPER.Descriptor:
                        sResult = "DESCRIPTOR" ;
                        break;
                }
                return sResult;
            }
            public string OPIDToString()
            {
                string OPID;

                // Only six ids have names. Brightness, contrast, white boost and power ids all
                // show "UnKnown".
                if (m_opId == m_OPIDs.Source) OPID = "Source";
                else if (m_opId == m_OPIDs.Gamma) OPID = "Gamma";
                else if (m_opId == m_OPIDs.ColorTemp) OPID = "ColorTemp";
                else if (m_opId == m_OPIDs.RedColorTemp) OPID = "RedTemp";
                else if (m_opId == m_OPIDs.GreenColorTemp) OPID = "GreenTemp";
                else if (m_opId == m_OPIDs.BlueColorTemp) OPID = "BlueTemp";
                else OPID = "UnKnown";

                return OPID;
            }

            /// <summary>
            /// Ids without a name table print the raw number; for example, m_value 300 on
            /// RedContrast gives "300".
            /// </summary>
            public string ValueToString()
            {
                if (m_opId == m_OPIDs.Source) return SourceValueToString();
                if (m_opId == m_OPIDs.Gamma) return GammaValueToString();
                if (m_opId == m_OPIDs.ColorTemp) return ColorTempValueToString();

                return m_value.ToString();
            }
            /// <summary>
            /// The reverse lookup scans the whole table. Hashtable order is unspecified, but the
            /// codes within each table are distinct, so at most one key matches.
            /// </summary>
            private string SourceValueToString()
            {
                foreach (System.Collections.DictionaryEntry val in SourceTypes)
                {
                    if ((ushort)val.Value == this.m_value) return (string)val.Key;
                }
                return "Unknown";
            }
            private string GammaValueToString()
            {
                foreach (System.Collections.DictionaryEntry val in GammaTypes)
                {
                    if ((ushort)val.Value == this.m_value) return (string)val.Key;
                }
                return "Unknown";

            }
            private string ColorTempValueToString()
            {
                foreach (System.Collections.DictionaryEntry val in ColorTempTypes)
                {
                    if ((ushort)val.Value == this.m_value) return((string)val.Key);
                }
                return "Unknown";
            }
            /// <summary>
            /// Example: a Get on the Gamma id with value 2 gives "Operation:GET\nOpID:Gamma
            /// Value:Video1 Min:0 Max:0 Inc:0\n".
            /// </summary>
            public override string ToString()
            {
                string sResult;
                sResult = "Operation:" + OperationToString() +
                                "\nOpID:" + OPIDToString() +
                                " Value:"+ ValueToString() +
                                " Min:" + m_uiMin + 
                                " Max:" + m_uiMax + 
                                " Inc:" + m_uiInc + "\n";
                return sResult;
            }
            #endregion
		}

		private Socket m_socket;
		private IPEndPoint m_EndIP;
		/// <summary>
		/// A fixed TCP port; nothing in this class changes it.
		/// </summary>
		private int m_iPort = 1025;
		/// <summary>
		/// m_Operation is set by the subclass constructor and reused for every send. m_Result is
		/// replaced only by a successful OperationSend.
		/// </summary>
		public OperationBase m_Operation ;
		public OperationBase m_Result;
		private string m_sProjectorDNSName ;
		#region Constructor
		public ProjectionDesignProjectorControlBase()
		{
			m_socket = null;
			m_EndIP = null;
		}
		#endregion
		#region Public Methods
		/// <summary>
		/// Uses the first resolved address. DNS and Connect failures propagate as exceptions, so
		/// whenever this returns, it returns true. Must run before OperationSend or
		/// SendShortMessage.
		/// </summary>
		public Boolean Initialize(string sDNS)
		{
			m_sProjectorDNSName = sDNS;
			
			IPHostEntry ipHostInfo = Dns.Resolve(m_sProjectorDNSName);

    		IPAddress ipAddress = ipHostInfo.AddressList[ 0 ];
			m_EndIP = new IPEndPoint( ipAddress, m_iPort );
			// A socket from an earlier Initialize, connected or not, is closed first.
			if (m_socket != null) m_socket.Close();
			m_socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
			// A projector that has not answered within 10 seconds fails the request.
			m_socket.ReceiveTimeout = 10000;
            m_socket.Connect(m_EndIP);
            return true;
		}
		/// <summary>
		/// Returns 1 with a fresh m_Result, or 0 on timeout, which leaves m_Result from the
		/// previous send. With ReceiveTimeout 10000 and a step of 100, it sleeps at most 100 times,
		/// about ten seconds, waiting for 33 bytes.
		/// </summary>
		public int OperationSend()
		{
			
			byte[] messageout = m_Operation.Serialize();
			// On a connected TCP socket, SendTo sends to the connected peer.
			m_socket.SendTo(messageout,m_EndIP);
			byte[] message = new byte[256];
            
			// The transaction is only 32 byte response is not immediate; with no whole reply
			// within the receive timeout the operation fails and returns 0.
			for (int waited = 0; m_socket.Available < 33; waited += 100)
			{
				if (waited >= m_socket.ReceiveTimeout) return 0;
				Thread.Sleep(100);
			}

			// Receive may take more than 33 bytes if more are queued. Only the first 33 are
			// decoded, and the rest are dropped with the buffer.
			m_socket.Receive(message);
            m_Result = m_Operation.CreateNewOperation();
			m_Result.DeSerialize(message);
			return 1;
		}

		#endregion
		#region Non Identity Methods
		/// <summary>
		/// Sends the text command as ASCII and blocks in Receive until some reply arrives, reading
		/// up to 33 bytes; with no reply within the receive timeout, Receive throws.
		/// </summary>
		protected byte[] SendShortMessage(string shortmessage)
		{
			byte[] messageout = Encoding.ASCII.GetBytes(shortmessage);
			m_socket.SendTo(messageout,m_EndIP);
			byte[] message = new byte[33];
			m_socket.Receive(message);
			return message;
		}
		#endregion
		#region Abstract Methods
		/// <summary>
		/// Each subclass implements these as text commands sent through SendShortMessage.
		/// </summary>
		public abstract void ShutterOpen();
		public abstract void ShutterClose();
		public abstract void IrisOpen();
		public abstract void IrisClose();
		#endregion


	}

    public class SecondaryScreen
    {
        /// <summary>
        /// Returns the first non-primary screen in AllScreens order, or null when only the primary
        /// monitor exists, so callers must check for null.
        /// </summary>
        public static System.Windows.Forms.Screen GetScreen()
        {
            //extended desktop

            for (int i = 0; i < System.Windows.Forms.SystemInformation.MonitorCount;i++)
            {
                if (! System.Windows.Forms.Screen.AllScreens[i].Primary)
                {
                    return System.Windows.Forms.Screen.AllScreens[i];
                }
            }
            return null;
        }
    }
}
