/*
 * Declares two option enums, one for fit type and one for zoom mode.
 */
using UnityEngine;
using UnityEngine.UI;

public enum PixelPerfectFitType { Retro, Smooth }
public enum PixelPerfectZoomMode { ConstantZoom, TargetHeight } 
