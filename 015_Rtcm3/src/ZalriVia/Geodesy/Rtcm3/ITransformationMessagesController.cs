/*
 * Public contract for a controller of RTCM 3 transformation messages. It exposes three events and
 * mostly read-only state: coordinate system names keyed by a byte, a message filter, and a
 * timestamp per transformation message. It also offers enable and disable calls and saving to a
 * file. The two enums that the contract uses are declared alongside it.
 */
using System;
using System.Collections.Generic;
using ZalriVia.GnssPositioning.Rtcm3;

namespace ZalriVia.Geodesy.Rtcm3
{
    public interface ITransformationMessagesController
    {
        event EventHandler<EventArgs> ControllerInitialized;
        event EventHandler<CoordinateSystemsUpdatedEventArgs> CoordinateSystemsUpdated;
        event EventHandler<EventArgs> LocalizationUpdated;

        IDictionary<byte, string> CoordinateSystems { get; }
        bool Enabled { get; }
        bool IsInitialized { get; }
        IList<Rtcm3Message> MessageFilter { get; }
        byte SystemIdentificationNumber { get; }
        IDictionary<TransformationMessage, DateTime> Timestamps { get; }
        /// <summary>
        /// This is the only settable member, and every other property is get-only for callers.
        /// </summary>
        TransformationDimension TransformationDimensions { get; set; }
        bool UseFirstReceived { get; }

        void Disable();
        void Enable();
        /// <summary>
        /// The argument is a byte, the same type as SystemIdentificationNumber and the
        /// CoordinateSystems keys.
        /// </summary>
        void Enable(byte systemIdentificationNumber);
        void Save(string fileName);
    }

    /// <summary>
    /// Every member except Unknown carries its RTCM 3 message type number from 1021 to 1027, so
    /// casting to int gives that number directly.
    /// </summary>
    public enum Rtcm3Message
    {
        Unknown = 0,
        HelmertAbridgedMolodenskiTransformationParameters = 1021,
        MolodenskiBadekasTransformationParameters = 1022,
        ResidualsEllipsoidalGridRepresentation = 1023,
        ResidualsPlaneGridRepresentation = 1024,
        ProjectionParametersOther = 1025,
        ProjectionParametersLambertConicConformal = 1026,
        ProjectionParametersObliqueMercator = 1027,
    }

    public enum TransformationDimension
    {
        None = 0,
        Horizontal = 1,
        Vertical = 2,
        /// <summary>
        /// 3 is Horizontal (1) bitwise-OR Vertical (2), so masking with either value tests for that
        /// component.
        /// </summary>
        HorizontalAndVertical = 3,
    }
}
