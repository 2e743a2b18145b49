/*
 * Node for the motor specification tree built by MotorSeries: group and root nodes carry only a
 * type, while records carry nine string fields and leave type null.
 */
using System;
using System.Collections.Generic;

namespace TorviZa
{
    public class SeriesTree
    {
        public String type = null;
        public String series = null;
        public String capacity = null;
        public String inertia = null;
        public String ratedTorque = null;
        public String maxTorque = null;
        public String maxSpeed = null;
        public String etam = null;
        public String Ec = null;
        public String Ptyp = null;
        /// <summary>
        /// Null until the first addChild; record nodes built by MotorSeries never get children, so
        /// theirs stays null.
        /// </summary>
        public List<SeriesTree> childs = null;
        public
        SeriesTree(String pType)
        {
            type = pType;
        }

        /// <summary>
        /// Fields are stored exactly as given, as strings; no parsing or range check happens here.
        /// </summary>
        public
        SeriesTree(String pSeries, String pCapacity, String pInertia, String pRatedTorque, String pMaxTorque, String pMaxSpeed, String pEtam, String pEc, String pPtyp)
        {
            series = pSeries;
            capacity = pCapacity;
            inertia = pInertia;
            ratedTorque = pRatedTorque;
            maxTorque = pMaxTorque;
            maxSpeed = pMaxSpeed;
            etam = pEtam;
            Ec = pEc;
            Ptyp = pPtyp; 
        }

        public
        void addChild(SeriesTree child)
        {
            if (childs == null)
            {
                childs = new List<SeriesTree>();
            }
            childs.Add(child);
        }
    }
}
