using System;

// What the licence server or the way to it refused; the dialog shows GetErrorText().
public class ActivationException : Exception
{
	public ActivationException(string errorText) : base(errorText)
	{
	}

	public string GetErrorText()
	{
		return this.Message;
	}
}

// The licence server cannot be reached, or did not answer in time.
public class ConnectionException : ActivationException
{
	public ConnectionException(string errorText) : base(errorText)
	{
	}
}

// The e-mail's link has not been clicked yet.
public class PendingActivationException : ActivationException
{
	public PendingActivationException(string errorText) : base(errorText)
	{
	}
}

public class ActivationLimitException : ActivationException
{
	public ActivationLimitException(string errorText) : base(errorText)
	{
	}
}

public class UnknownEmailException : ActivationException
{
	public UnknownEmailException(string errorText) : base(errorText)
	{
	}
}

public class TrialExpiredException : ActivationException
{
	public TrialExpiredException(string errorText) : base(errorText)
	{
	}
}

public class TrialUnavailableException : ActivationException
{
	public TrialUnavailableException(string errorText) : base(errorText)
	{
	}
}
