/*
 * Holds two measuring types: QUnit, a persistent record of a unit's name, short name, factor,
 * description and optional Unit value, and QFigure, a plain serializable holder for one drawn
 * figure's points, computed values and styling. A QFigure is filled while a figure exists and then
 * pushes its state onto a QMeasurement through CopyMembersToMeasurement, which reads Title and
 * Points through their getters.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Quantify.Framework;
using Quantify.Framework.Domain;

namespace Calsaria.Quantify.Framework
{
	[System.Serializable]
	public class QUnit : QXpoPersistent
	{
		protected string m_Name;
		protected string m_ShortName;
		protected double m_Factor;
		protected string m_Description;
		protected Unit? m_Unit;
		protected QImage m_Image;

    /// <summary>
    /// Unit and Factor are the only QUnit setters that also call OnChanged with the property name;
    /// the other setters only pass through SetMemberValue.
    /// </summary>
    public Unit? Unit
    {
      get { return m_Unit; }
      set
      {
        SetMemberValue("m_Unit", value);
        OnChanged("Unit");
      }
    }

		public string Name
		{
			get { return m_Name; }
			set { SetMemberValue("m_Name", value); }
		}

		public string ShortName
		{
			get { return m_ShortName; }
			set { SetMemberValue("m_ShortName", value); }
		}

		public double Factor
		{
			get { return m_Factor; }
			set { 
				SetMemberValue("m_Factor", value); 
				OnChanged("Factor");
			}
		}

		public string Description
		{
			get { return m_Description; }
			set { SetMemberValue("m_Description", value); }
		}


		public QUnit(DevExpress.Xpo.Session session)
			: base(session)
		{
		}

		/// <summary>
		/// Takes no session and runs the base parameterless constructor; the fields are written
		/// directly, so neither SetMemberValue nor OnChanged runs for these values.
		/// </summary>
		public QUnit(string name, string shortName, double factor)
		{
			m_Name = name;
			m_ShortName = shortName;
			m_Factor = factor;
		}

		public QUnit(string name, string shortName, double factor, string description)
		{
			m_Name = name;
			m_ShortName = shortName;
			m_Factor = factor;
			m_Description = description;
		}

	}


  [System.Serializable]
  public class QFigure
  {
    /// <summary>
    /// Opaque object handed to the constructor; this class never reads its members.
    /// </summary>
    private object m_NativeFigure;

    public object NativeFigure
    {
      get { return m_NativeFigure; }
      set { m_NativeFigure = value; }
    }
    
    /// <summary>
    /// Points never returns null: a null list, at start or after assigning null, becomes a new
    /// empty list on the next read.
    /// </summary>
    private List<Point> m_Points = null;
    public List<Point> Points
    {
      get
      {
        if (this.m_Points == null)
        {
          this.m_Points = new List<Point>();
        }
        return this.m_Points;
      }
      set { this.m_Points = value; }
    }
    
    public string Name { get; set; }
    
    private string m_Title = string.Empty;
    /// <summary>
    /// Resolved on each read: a Ruler FigureType gives the localized ruler text and ignores
    /// m_Title; a Name starting with "Figure" gives Name with every "Figure" replaced by the
    /// localized word, so "Figure 2" becomes that word plus " 2"; otherwise a blank stored title is
    /// taken from Name, cached for the "Ruler" name, or returned as Name without caching.
    /// </summary>
    public string Title
    {
      get
      {
        if (this.FigureType == MeasurementType.Ruler)
        {
          return global::Quantify.Framework.Properties.Strings.Ruler;
        }
        // Both conditions are identical. A null Name goes on to the stored title.
        if( this.Name != null && this.Name.StartsWith("Figure" ) && this.Name.StartsWith( "Figure" ) )
        {
            return this.Name.Replace("Figure",global::Quantify.Framework.Properties.Strings.Figure);
                    
        }

        if (string.IsNullOrWhiteSpace(this.m_Title))
        {
          if (this.Name == "Ruler")
          {
            this.m_Title = global::Quantify.Framework.Properties.Strings.Ruler;
          }
          else if (this.Name != null && this.Name.StartsWith("Figure"))
          {
            this.m_Title = this.Name.Replace("Figure", global::Quantify.Framework.Properties.Strings.Figure);
          }
          else
          {
            // A null Name ends up here, so Title can return null.
            return this.Name;
          }
        }
        return this.m_Title;
      }
      set
      {
        // Writes are dropped while FigureType is Ruler, so a title set during that time is lost
        // even after the type changes.
        if (this.FigureType == MeasurementType.Ruler )
        {
          return;
        }
        this.m_Title = value;
      }
    }
    
    public MeasurementType FigureType { get; set; }

    private double m_Area;
    public double Area
    {
      get { return m_Area; }
      set { m_Area = value; }
    }

    private double m_Angle;
    public double Angle
    {
      get { return m_Angle; }
      set { m_Angle = value; }
    }

    private double m_Length;
    public double Length
    {
      get { return m_Length; }
      set { m_Length = value; }
    }

    private double m_Width;
    public double Width
    {
      get { return m_Width; }
      set { m_Width = value; }
    }

    private double m_Height;
    public double Height
    {
      get { return m_Height; }
      set { m_Height = value; }
    }

    public Unit FigureUnit { get; set; }
    public Color FigureColor { get; set; }
    public Color ResultBoxBackColor { get; set; }
    public Color ResultBoxFontColor { get; set; }
    public float ResultBoxFontSize { get; set; }
    public string ResultBoxFontName { get; set; }
    public int FigureLineWidth { get; set; }
    public Point? ResultBoxLocation { get; set; }

    public QFigure(object nativeFigure)
    {
      this.m_NativeFigure = nativeFigure;
      this.m_Area = 0.00;
      this.m_Length = 0.0;
    }

    /// <summary>
    /// NativeFigure, FigureUnit and ResultBoxLocation are not transferred; every other property is
    /// copied.
    /// </summary>
    public void CopyMembersToMeasurement(QMeasurement measurement)
    {
      measurement.Name = this.Name;
      // Uses the Title getter, so the measurement gets the resolved, possibly localized title
      // rather than m_Title.
      measurement.Title = this.Title;
      measurement.FigurePoints = this.Points;
      measurement.Length = this.Length;
      measurement.Area = this.Area;
      measurement.Angle = this.Angle;
      measurement.Height = this.Height;
      measurement.Width = this.Width;
      measurement.MeasurementType = this.FigureType;

      measurement.FigureColor = this.FigureColor;
      measurement.ResultBoxBackColor = this.ResultBoxBackColor;
      measurement.ResultBoxFontColor = this.ResultBoxFontColor;
      measurement.ResultBoxFontSize = this.ResultBoxFontSize;
      measurement.ResultBoxFontName = this.ResultBoxFontName;
      measurement.FigureLineWidth = this.FigureLineWidth;
    }
  }
}
