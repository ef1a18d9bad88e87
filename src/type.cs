/*
 * Declares an enum with two values, Image and Text, naming kinds of UI element.
 */
using UnityEngine;
using UnityEngine.UI;

public enum type { Image, Text };
