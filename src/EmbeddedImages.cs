/*
 * Holds six text-encoded images as static strings and returns each one as an Image, decoding it
 * through ImageCodec.FromBase64 only on the first request for that slot. Each GetEmbeddedImageN
 * method pairs the string field and the cache field with the same number and follows one path:
 * check the cache, decode if empty, store, return. Slots share no state, so no call order is
 * needed, and the static initializers have set every field before any getter runs. A small
 * exception type with the three usual constructors sits alongside.
 */
using System;
using System.Drawing;

/// <summary>
/// Each constructor passes its optional message and inner exception straight to the base Exception,
/// adding no fields of its own.
/// </summary>
sealed class ImageResourceException : Exception
{
	public ImageResourceException()
	{
	}
	public ImageResourceException(string message) : base(message)
	{
	}
	public ImageResourceException(string message, Exception innerException) : base(message, innerException)
	{
	}
} 

/// <summary>
/// All the working members are static, so the images and their caches belong to the type rather
/// than to any instance.
/// </summary>
sealed class EmbeddedImages
{
	/// <summary>
	/// An instance carries no state, so creating one neither decodes nor caches anything.
	/// </summary>
	public EmbeddedImages()
	{
	}

	/// <summary>
	/// The first call decodes and stores the image, and later calls return that same stored object,
	/// so every caller shares one Image instance and sees any change made to it.
	/// </summary>
	public static Image GetEmbeddedImage0()
	{
		// Null marks a slot that is not yet decoded, so if FromBase64 ever returns null, the slot
		// stays empty and the next call decodes again.
		if (EmbeddedImages.cachedImage0 == null)
		{
			// The text is handed to ImageCodec.FromBase64, and whatever that returns is what gets
			// stored and reused for this slot.
			EmbeddedImages.cachedImage0 = ImageCodec.FromBase64(EmbeddedImages.imageData0);
		}
		return EmbeddedImages.cachedImage0;
	}

	/// <summary>
	/// Uses the same lazy pattern as slot 0, reading imageData1 and filling cachedImage1, and the
	/// field numbers must match or the getter would return another slot's image.
	/// </summary>
	public static Image GetEmbeddedImage1()
	{
		if (EmbeddedImages.cachedImage1 == null)
		{
			EmbeddedImages.cachedImage1 = ImageCodec.FromBase64(EmbeddedImages.imageData1);
		}
		return EmbeddedImages.cachedImage1;
	}

	/// <summary>
	/// Slot 2 follows the same check, decode, store and return steps.
	/// </summary>
	public static Image GetEmbeddedImage2()
	{
		if (EmbeddedImages.cachedImage2 == null)
		{
			EmbeddedImages.cachedImage2 = ImageCodec.FromBase64(EmbeddedImages.imageData2);
		}
		return EmbeddedImages.cachedImage2;
	}

	/// <summary>
	/// Slot 3 follows the same steps, with imageData3 as its only source.
	/// </summary>
	public static Image GetEmbeddedImage3()
	{
		if (EmbeddedImages.cachedImage3 == null)
		{
			EmbeddedImages.cachedImage3 = ImageCodec.FromBase64(EmbeddedImages.imageData3);
		}
		return EmbeddedImages.cachedImage3;
	}

	/// <summary>
	/// Slot 4 follows the same steps, so its result is also shared by all callers.
	/// </summary>
	public static Image GetEmbeddedImage4()
	{
		if (EmbeddedImages.cachedImage4 == null)
		{
			EmbeddedImages.cachedImage4 = ImageCodec.FromBase64(EmbeddedImages.imageData4);
		}
		return EmbeddedImages.cachedImage4;
	}

	/// <summary>
	/// Slot 5 follows the same steps, and it is the last of the six getters.
	/// </summary>
	public static Image GetEmbeddedImage5()
	{
		if (EmbeddedImages.cachedImage5 == null)
		{
			EmbeddedImages.cachedImage5 = ImageCodec.FromBase64(EmbeddedImages.imageData5);
		}
		return EmbeddedImages.cachedImage5;
	}

	/// <summary>
	/// Stays null until the first GetEmbeddedImage0 call, and the explicit null is the same as the
	/// default value.
	/// </summary>
	private static Image cachedImage0 = null;

	/// <summary>
	/// The getter for slot 0 is the only reader, and it passes this text unchanged to the decoder.
	/// </summary>
	private static string imageData0 = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAPFJREFUOE9jYKAm+J9lxURN8waJWQ5FZ50Sep4wk+UcaZ/VgcEtd/8DDbAn2RBpn5VedsW3/y/a+/9/aOs90gwBarbRTzn/P33O7/8d6/7/X7r///+I9vsgQ2wJukTKa7mrQdKJ/yZFL/77d337nzHn5/9WqCExXQ9+xU14rQE0BDO6pb1XMEv7rPHVT738Xzbt63+VrE//dQrf/ber+/nfv/Pv/8xZEJfEdz/4Hz/5rQpGoEp5r/VT8ZjwX8N32n/d4Hn/jSOX/bdIWP/fPmP7f5f8A/+9Sk/896++8D+44dr/8PYHIO+QFzNkRecw1wQAvoSCPdN9VFAAAAAASUVORK5CYII=";

	private static Image cachedImage1 = null;

	private static string imageData1 = "iVBORw0KGgoAAAANSUhEUgAAABAAAAAQCAYAAAAf8/9hAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAOZJREFUOE9jYBgF1AsBKe+1fjppN/4bZt3+b5F357996d3/HlX3/wc2P/wf2fXof0LPk/8ZU57+z5357H/hrOcgvgwQM8NdIO29glnaZ42vokvPf5uCK/8DW579L5n77n/r2vf/p2z79X/2vl//5+3//T+h+97/+MlvlYCambA6X8pruSvIEOnoa/+NS778T5j+93/J0r//O7f+/R/UcPN13ITXGjg1w0yU9llpg26IW+llkLNtUZyNLwSBhnjBDLHJPQvSbE+0ZoRLVgcaRy4jTzPMEIeis/Ek24zsNYo0Uy+V0dIkAJMvhSivsZn8AAAAAElFTkSuQmCC";

	private static Image cachedImage2 = null;

	private static string imageData2 = "iVBORw0KGgoAAAANSUhEUgAAAAoAAAAKCAYAAACNMs+9AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAGdJREFUKFNjYBg40Coi8p8YzABS9CYo6P8jD4//txwc/l+ysPh/ytDw/yFNzf87FBX/b5CQABsEVnjV0fH/GUvLf0eBCvZra//boar6f4Oc3L/loqL/F/Lz/4MrzGRk/E8ID1zgMAAAMUFHwhceZiQAAAAASUVORK5CYIIAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAA==";

	private static Image cachedImage3 = null;

	private static string imageData3 = "iVBORw0KGgoAAAANSUhEUgAAAAoAAAAKCAYAAACNMs+9AAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAALtJREFUKFNj/P//PwMMKLaLIjhAwfuVrxnhkiCFMKzQJvK/4r7Xv9onXv9BbGQ5uCKQIEiy8Ibz/9I7TpgKQZLIOPuSzb+cy5YoYiB5sCltb4P/1zz2/F9y2/E/SFHyGaP/oUe0/jvvUvxvvEkSrAmssOimy/+sizb/kk+Z/k86ZfgPpMh+s/w/3ZVi/xUWCfyDK0S22ne3GtgkxhxGFIzhGTugSUYbJcCK8PracI3Ef5VVQoQVIluJbCIARH/Vi3bbrIQAAAAASUVORK5CYII=";

	private static Image cachedImage4 = null;

	private static string imageData4 = "iVBORw0KGgoAAAANSUhEUgAAAAsAAAALCAMAAACecocUAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAwBQTFRFAAAAgICA////AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAqLhGdwAAACNJREFUGFdjYEIABiZGGGACsqESjHjZDCAAVEukeiTzEfYCADQUAMmic/sFAAAAAElFTkSuQmCC";

	/// <summary>
	/// Each cache field is written only by the getter with the same number, so nothing else ever
	/// resets or replaces it.
	/// </summary>
	private static Image cachedImage5 = null;

	/// <summary>
	/// Like the other source strings, this text is read only when its slot's cache is empty.
	/// </summary>
	private static string imageData5 = "iVBORw0KGgoAAAANSUhEUgAAAAsAAAALCAMAAACecocUAAAAAXNSR0IArs4c6QAAAARnQU1BAACxjwv8YQUAAAAgY0hSTQAAeiYAAICEAAD6AAAAgOgAAHUwAADqYAAAOpgAABdwnLpRPAAAAwBQTFRFAAAAgICA////AAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAAqLhGdwAAAC5JREFUGFdjYEIABiZGGGACsqESjFA2A5CPyWYAASziTEBdCPUgo8B6kcxH2AsAMgQAwcXXt8QAAAAASUVORK5CYII=";
}
