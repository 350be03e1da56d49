<!DOCTYPE html>
<html>
<head><title>Page not found</title></head>
<body>
<p><a href="/">Home</a> | <a href="/training.html">Training</a> | <a href="/prices.html">Prices</a> | <a href="/about.html">About</a> | <a href="/contactus.html">Contact us</a></p>
<h1>Page not found</h1>
<p>The page you asked for does not exist.</p>
</body>
</html>
