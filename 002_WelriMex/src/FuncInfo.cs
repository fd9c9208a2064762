/*
 * Renderer event data holding a callback to run, start and end delays and a second action,
 * endAction; every argument except type and number defaults to null or zero.
 */
using System;

public class FuncInfo : RendererInfo
{
	public Action func;

	public Action endAction;

	public float startDelay;

	public float endDelay;

	public FuncInfo(RendererType _rendererType, int _animationNumber, Action _func = null, float _startDelay = 0, float _endDelay = 0, Action _endAction = null)
	{
		base.rendererType = _rendererType;
		base.animationNumber = _animationNumber;
		func = _func;
		endDelay = _endDelay;
		startDelay = _startDelay;
		endAction = _endAction;
	}
}
